#pragma warning disable 168, 219
#pragma warning disable 162

namespace Lextm.SharpSnmpPro.Mib
{
    using System.Collections.Generic;
    using 핓;

    public partial class Mib2 : er
    {
        [햍(0)]
        public dl componentType()
        {
            dl _localctx = new dl(핈핆, this.핢());
            this.핓((global::핈.핈햎)_localctx, 핢햍, 85);
            int _la;
            try
            {
                ((핎<핇, global::핈.핈햐>)this).핓(1586);
                핈햢.핿(this);
                _la = ((global::핓.햢)핈행).핓(1);
                switch (_la)
                {
                    case 핢햒:
                        {
                            ((er)this).핓((global::핈.핈햎)_localctx, 1);
                            ((핎<핇, global::핈.핈햐>)this).핓(1578);
                            _localctx.핇핰 = namedType();
                            _localctx.핇햨 = _localctx.핇핰.핇햂;
                        }
                        break;
                    case 86:
                        {
                            ((er)this).핓((global::핈.핈햎)_localctx, 2);
                            ((핎<핇, global::핈.핈햐>)this).핓(1581);
                            ((er)this).핓(86);
                            ((핎<핇, global::핈.핈햐>)this).핓(1582);
                            ((er)this).핓(하핛);
                            ((핎<핇, global::핈.핈햐>)this).핓(1583);
                            _localctx.핇필 = this.햏();
                            _localctx.핇햨 = new global::핈.핈핵(_localctx.핇필.핁햣);
                        }
                        break;
                    default:
                        throw new 핦((er)this);
                }
            }
            catch (햄 re)
            {
                _localctx.행핊 = re;
                핈햢.핈((er)this, re);
                핈햢.핓((er)this, re);
            }
            finally
            {
                ((er)this).픾();
            }
            return _localctx;
        }

        [햍(0)]
        public dm namedType()
        {
            dm _localctx = new dm(핈핆, this.핢());
            this.핓((global::핈.핈햎)_localctx, 핢픿, 86);
            int _la;
            try
            {
                ((er)this).핓((global::핈.핈햎)_localctx, 1);
                {
                    ((핎<핇, global::핈.핈햐>)this).핓(1588);
                    _localctx.핇픱 = ((er)this).핓(핢햒);
                    _localctx.핇햂 = new TaggedElementType(_localctx.핇픱 != null ? _localctx.핇픱.핓() : null);
                    this.픰(_localctx.핇픱);
                    ((ElementType)_localctx.핇햂).Line = _localctx.핇픱.핿();
                    _localctx.핇햂.CharPositionInLine = _localctx.핇픱.햌();
                    ((핎<핇, global::핈.핈햐>)this).핓(1593);
                    핈햢.핿(this);

                    _la = ((global::핓.햢)핈행).핓(1);
                    if (_la == 핢픿)
                    {
                        ((핎<핇, global::핈.핈햐>)this).핓(1590);
                        _localctx.핇햧 = this.핮();
                        _localctx.핇햂.Tag = _localctx.핇햧.핁햤;
                    }
                    ((핎<핇, global::핈.핈햐>)this).핓(1598);
                    핈햢.핿(this);

                    _la = ((global::핓.햢)핈행).핓(1);
                    if (_la == 75 || _la == 99 || _la == 110)
                    {
                        ((핎<핇, global::핈.핈햐>)this).핓(1595);
                        _localctx.핇핮 = this.핺();
                        _localctx.핇햂.TagDefault = _localctx.핇핮.핁픭;
                    }
                    ((핎<핇, global::핈.핈햐>)this).핓(1600);
                    _localctx.핇햞 = this.햃();
                    _localctx.핇햂.Subtype = _localctx.핇햞.핁핡;
                    ((핎<핇, global::핈.핈햐>)this).핓(1609);
                    핈햢.핿(this);

                    switch (((global::핓.햢)핈행).핓(1))
                    {
                        case 하피:
                            {
                                ((핎<핇, global::핈.핈햐>)this).핓(1602);
                                ((er)this).핓(하피);
                                _localctx.핇햂.Optional = true;
                            }
                            break;
                        case 89:
                            {
                                ((핎<핇, global::핈.핈햐>)this).핓(1604);
                                ((er)this).핓(89);
                                _localctx.핇햂.Default = true;
                                ((핎<핇, global::핈.핈햐>)this).핓(1606);
                                _localctx.핇햔 = this.핍();
                                _localctx.핇햂.Value = _localctx.핇햔.핁햠;
                            }
                            break;
                    }
                }
            }
            catch (햄 re)
            {
                _localctx.행핊 = re;
                핈햢.핈((er)this, re);
                핈햢.핓((er)this, re);
            }
            finally
            {
                ((er)this).픾();
            }
            return _localctx;
        }

        [햍(0)]
        public dn namedNumber()
        {
            dn _localctx = new dn(핈핆, this.핢());
            this.핓((global::핈.핈햎)_localctx, 핢했, 87);
            try
            {
                ((er)this).핓((global::핈.핈햎)_localctx, 1);
                {
                    ((핎<핇, global::핈.핈햐>)this).핓(1611);
                    _localctx.핇핶 = ((er)this).핓(핢햒);
                    ((핎<핇, global::핈.핈햐>)this).핓(1612);
                    ((er)this).핓(핢핺);
                    ((핎<핇, global::핈.핈햐>)this).핓(1619);
                    핈햢.핿(this);

                    switch (((global::핓.햢)핈행).핓(1))
                    {
                        case 174:
                        case 185:
                            {
                                ((핎<핇, global::핈.핈햐>)this).핓(1613);
                                _localctx.핇핚 = signedNumber();
                                _localctx.핇햟 = new NamedNumber(_localctx.핇핶 != null ? _localctx.핇핶.핓() : null, _localctx.핇핚.핇픲);
                                this.하(_localctx.핇핶);
                            }
                            break;
                        case 186:
                            {
                                ((핎<핇, global::핈.핈햐>)this).핓(1616);
                                _localctx.핇햚 = this.픴();
                                _localctx.핇햟 = new NamedNumber(_localctx.핇핶 != null ? _localctx.핇핶.핓() : null, _localctx.핇햚.행핷);
                                this.하(_localctx.핇핶);
                            }
                            break;
                        default:
                            throw new 핦((er)this);
                    }
                    ((핎<핇, global::핈.핈햐>)this).핓(1621);
                    ((er)this).핓(핢픮);
                }
            }
            catch (햄 re)
            {
                _localctx.행핊 = re;
                핈햢.핈((er)this, re);
                핈햢.핓((er)this, re);
            }
            finally
            {
                ((er)this).픾();
            }
            return _localctx;
        }

        [햍(0)]
        public dp signedNumber()
        {
            dp _localctx = new dp(핈핆, this.핢());
            this.핓((global::핈.핈햎)_localctx, 핢픾, 88);
            try
            {
                ((핎<핇, global::핈.핈햐>)this).핓(1628);
                핈햢.핿(this);

                switch (((global::핓.햢)핈행).핓(1))
                {
                    case 174:
                        {
                            ((er)this).핓((global::핈.핈햎)_localctx, 1);
                            ((핎<핇, global::핈.핈햐>)this).핓(1623);
                            ((er)this).핓(핢했);
                            ((핎<핇, global::핈.핈햐>)this).핓(1624);
                            _localctx.핇픬 = ((er)this).핓(핢핍);
                            _localctx.핇픲 = new NumberLiteralValue(-1L * long.Parse(_localctx.핇픬 != null ? _localctx.핇픬.핓() : null));
                        }
                        break;
                    case 185:
                        {
                            ((er)this).핓((global::핈.핈햎)_localctx, 2);
                            ((핎<핇, global::핈.핈햐>)this).핓(1626);
                            _localctx.핇핵 = ((er)this).핓(핢핍);
                            _localctx.핇픲 = new NumberLiteralValue(ulong.Parse(_localctx.핇핵 != null ? _localctx.핇핵.핓() : null));
                        }
                        break;
                    default:
                        throw new 핦((er)this);
                }
            }
            catch (햄 re)
            {
                _localctx.행핊 = re;
                핈햢.핈((er)this, re);
                핈햢.핓((er)this, re);
            }
            finally
            {
                ((er)this).픾();
            }
            return _localctx;
        }

        [햍(0)]
        public dq elementSetSpecs()
        {
            dq _localctx = new dq(핈핆, this.핢());
            this.핓((global::핈.핈햎)_localctx, 핢픮, 89);
            try
            {
                ((er)this).핓((global::핈.핈햎)_localctx, 1);
                {
                    _localctx.핇핫 = new ElementSetRange();
                    ((핎<핇, global::핈.핈햐>)this).핓(1631);
                    _localctx.핇핃 = rootElementSetSpec();
                    _localctx.핇핫.LeftElement = _localctx.핇핃.핇학;
                    ((핎<핇, global::핈.핈햐>)this).핓(1636);
                    핈햢.핿(this);

                    if (((핎<핇, global::핈.핈햐>)this).픪().핓(핈행, 하픵, 핈핆) == 1)
                    {
                        ((핎<핇, global::핈.핈햐>)this).핓(1633);
                        ((er)this).핓(핢핹);
                        ((핎<핇, global::핈.핈햐>)this).핓(1634);
                        ((er)this).핓(핢햑);
                        _localctx.핇핫.ContainsEllipsis = true;
                    }

                    ((핎<핇, global::핈.핈햐>)this).핓(1642);
                    핈햢.핿(this);

                    if (((global::핓.햢)핈행).핓(1) == 핢핹)
                    {
                        ((핎<핇, global::핈.핈햐>)this).핓(1638);
                        ((er)this).핓(핢핹);
                        ((핎<핇, global::핈.핈햐>)this).핓(1639);
                        _localctx.핇픹 = rootElementSetSpec();
                        _localctx.핇핫.RightElement = _localctx.핇픹.핇학;
                    }
                }
            }
            catch (햄 re)
            {
                _localctx.행핊 = re;
                핈햢.핈((er)this, re);
                핈햢.핓((er)this, re);
            }
            finally
            {
                ((er)this).픾();
            }
            return _localctx;
        }

        [햍(0)]
        public dr exceptionSpec()
        {
            dr _localctx = new dr(핈핆, this.핢());
            this.핓((global::핈.핈햎)_localctx, 핢핽, 90);
            try
            {
                ((er)this).핓((global::핈.핈햎)_localctx, 1);
                {
                    ((핎<핇, global::핈.핈햐>)this).핓(1644);
                    ((er)this).핓(핢햄);
                    ((핎<핇, global::핈.핈햐>)this).핓(1656);
                    핈햢.핿(this);

                    switch (((핎<핇, global::핈.핈햐>)this).픪().핓(핈행, 하핊, 핈핆))
                    {
                        case 1:
                            {
                                ((핎<핇, global::핈.핈햐>)this).핓(1645);
                                _localctx.핇한 = signedNumber();
                                _localctx.핇핗 = new ExceptionSpec(_localctx.핇한.핇픲);
                            }
                            break;
                        case 2:
                            {
                                ((핎<핇, global::핈.핈햐>)this).핓(1648);
                                _localctx.핇핣 = this.픴();
                                _localctx.핇핗 = new ExceptionSpec(_localctx.핇핣.행핷);
                            }
                            break;
                        case 3:
                            {
                                ((핎<핇, global::핈.핈햐>)this).핓(1651);
                                _localctx.핇합 = this.햏();
                                ((핎<핇, global::핈.핈햐>)this).핓(1652);
                                ((er)this).핓(핢햇);
                                ((핎<핇, global::핈.핈햐>)this).핓(1653);
                                _localctx.핇할 = this.핍();
                                _localctx.핇핗 = new ExceptionSpec(_localctx.핇합.핁햣, _localctx.핇할.핁햠);
                            }
                            break;
                    }
                }
            }
            catch (햄 re)
            {
                _localctx.행핊 = re;
                핈햢.핈((er)this, re);
                핈햢.핓((er)this, re);
            }
            finally
            {
                ((er)this).픾();
            }
            return _localctx;
        }

        [햍(0)]
        public ds rootElementSetSpec()
        {
            ds _localctx = new ds(핈핆, this.핢());
            this.핓((global::핈.핈햎)_localctx, 핢햏, 91);
            try
            {
                ((핎<핇, global::핈.핈햐>)this).핓(1666);
                핈햢.핿(this);

                switch (((global::핓.햢)핈행).핓(1))
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                    case 72:
                    case 78:
                    case 79:
                    case 80:
                    case 81:
                    case 83:
                    case 84:
                    case 93:
                    case 95:
                    case 96:
                    case 102:
                    case 103:
                    case 104:
                    case 105:
                    case 106:
                    case 107:
                    case 108:
                    case 113:
                    case 115:
                    case 117:
                    case 121:
                    case 122:
                    case 123:
                    case 124:
                    case 126:
                    case 127:
                    case 128:
                    case 133:
                    case 136:
                    case 138:
                    case 140:
                    case 143:
                    case 144:
                    case 145:
                    case 148:
                    case 149:
                    case 150:
                    case 155:
                    case 156:
                    case 157:
                    case 158:
                    case 159:
                    case 160:
                    case 171:
                    case 173:
                    case 174:
                    case 185:
                    case 186:
                    case 187:
                    case 188:
                    case 189:
                        {
                            ((er)this).핓((global::핈.핈햎)_localctx, 1);
                            ((핎<핇, global::핈.핈햐>)this).핓(1658);
                            _localctx.핇핸 = unions();
                            _localctx.핇학 = _localctx.핇핸.핇햎;
                        }
                        break;
                    case 71:
                        {
                            ((er)this).핓((global::핈.핈햎)_localctx, 2);
                            ((핎<핇, global::핈.핈햐>)this).핓(1661);
                            ((er)this).핓(71);
                            ((핎<핇, global::핈.핈햐>)this).핓(1662);
                            ((er)this).핓(98);
                            ((핎<핇, global::핈.핈햐>)this).핓(1663);
                            _localctx.핇함 = elements();
                            _localctx.핇학 = new AllExceptConstraintElement(_localctx.핇함.핇핪);
                        }
                        break;
                    default:
                        throw new 핦((er)this);
                }
            }
            catch (햄 re)
            {
                _localctx.행핊 = re;
                핈햢.핈((er)this, re);
                핈햢.핓((er)this, re);
            }
            finally
            {
                ((er)this).픾();
            }
            return _localctx;
        }

        [햍(0)]
        public dt unions()
        {
            dt _localctx = new dt(핈핆, this.핢());
            this.핓((global::핈.핈햎)_localctx, 핢햃, 92);
            int _la;
            try
            {
                ((er)this).핓((global::핈.핈햎)_localctx, 1);
                {
                    ((핎<핇, global::핈.핈햐>)this).핓(1668);
                    _localctx.핇핕 = intersections();
                    _localctx.핇햎 = _localctx.핇핕.핇핏;
                    ((핎<핇, global::핈.핈햐>)this).핓(1682);
                    핈햢.핿(this);

                    _la = ((global::핓.햢)핈행).핓(1);
                    while (_la == 핢픭 || _la == 핢픻)
                    {
                        {
                            NormalConstraintElement operationExpression = new NormalConstraintElement();
                            ((핎<핇, global::핈.핈햐>)this).핓(1675);
                            핈햢.핿(this);

                            switch (((global::핓.햢)핈행).핓(1))
                            {
                                case 핢픭:
                                    {
                                        ((핎<핇, global::핈.핈햐>)this).핓(1673);
                                        ((er)this).핓(핢픭);
                                        operationExpression.Union = true;
                                    }
                                    break;
                                case 핢픻:
                                    {
                                        ((핎<핇, global::핈.핈햐>)this).핓(1671);
                                        ((er)this).핓(핢픻);
                                        operationExpression.Bar = true;
                                    }
                                    break;
                                default:
                                    throw new 핦((er)this);
                            }
                            ((핎<핇, global::핈.핈햐>)this).핓(1677);
                            _localctx.핇핑 = intersections();
                            operationExpression.Element = _localctx.핇햎;
                            operationExpression.Add(_localctx.핇핑.핇핏);
                            _localctx.핇햎 = operationExpression;
                        }
                        ((핎<핇, global::핈.핈햐>)this).핓(1684);
                        핈햢.핿(this);

                        _la = ((global::핓.햢)핈행).핓(1);
                    }
                }
            }
            catch (햄 re)
            {
                _localctx.행핊 = re;
                핈햢.핈((er)this, re);
                핈햢.핓((er)this, re);
            }
            finally
            {
                ((er)this).픾();
            }
            return _localctx;
        }

        [햍(0)]
        public du intersections()
        {
            du _localctx = new du(핈핆, this.핢());
            this.핓((global::핈.핈햎)_localctx, 핢햒, 93);
            int _la;
            try
            {
                ((er)this).핓((global::핈.핈햎)_localctx, 1);
                {
                    _localctx.핇핏 = new NormalConstraintElement();
                    ((핎<핇, global::핈.핈햐>)this).핓(1686);
                    _localctx.핇픫 = intersectionElements();
                    _localctx.핇핏.Element = _localctx.핇픫.핇핧;
                    ((핎<핇, global::핈.핈햐>)this).핓(1694);
                    핈햢.핿(this);

                    _la = ((global::핓.햢)핈행).핓(1);
                    while (_la == 하햓 || _la == 핢핲)
                    {
                        {
                            ((핎<핇, global::핈.핈햐>)this).핓(1688);
                            _la = ((global::핓.햢)핈행).핓(1);
                            if (_la == 116 || _la == 169)
                            {
                                if (((global::핓.햢)핈행).핓(1) == -1)
                                {
                                    핈픪 = true;
                                }
                                핈햢.하(this);
                                ((er)this).했();
                            }
                            else
                            {
                                핈햢.핈((er)this);
                            }
                            ((핎<핇, global::핈.핈햐>)this).핓(1689);
                            _localctx.핇핯 = intersectionElements();
                            _localctx.핇핏.Intersect = true;
                            _localctx.핇핏.Add(_localctx.핇핯.핇핧);
                        }
                        ((핎<핇, global::핈.핈햐>)this).핓(1696);
                        핈햢.핿(this);

                        _la = ((global::핓.햢)핈행).핓(1);
                    }
                }
            }
            catch (햄 re)
            {
                _localctx.행핊 = re;
                핈햢.핈((er)this, re);
                핈햢.핓((er)this, re);
            }
            finally
            {
                ((er)this).픾();
            }
            return _localctx;
        }

        [햍(0)]
        public dv intersectionElements()
        {
            dv _localctx = new dv(핈핆, this.핢());
            this.핓((global::핈.핈햎)_localctx, 핢햜, 94);
            try
            {
                ((er)this).핓((global::핈.핈햎)_localctx, 1);
                {
                    ((핎<핇, global::핈.핈햐>)this).핓(1697);
                    _localctx.핇핞 = elements();
                    _localctx.핇핧 = _localctx.핇핞.핇핪;
                    ((핎<핇, global::핈.핈햐>)this).핓(1703);
                    핈햢.핿(this);

                    if (((global::핓.햢)핈행).핓(1) == 98)
                    {
                        ((핎<핇, global::핈.핈햐>)this).핓(1699);
                        ((er)this).핓(98);
                        ((핎<핇, global::핈.핈햐>)this).핓(1700);
                        _localctx.핇햕 = elements();
                        _localctx.핇핧.ExceptConstraint = _localctx.핇햕.핇핪;
                    }
                }
            }
            catch (햄 re)
            {
                _localctx.행핊 = re;
                핈햢.핈((er)this, re);
                핈햢.핓((er)this, re);
            }
            finally
            {
                ((er)this).픾();
            }
            return _localctx;
        }

        [햍(0)]
        public dw elements()
        {
            dw _localctx = new dw(핈핆, this.핢());
            this.핓((global::핈.핈햎)_localctx, 190, 95);
            try
            {
                ((핎<핇, global::핈.핈햐>)this).핓(1738);
                핈햢.핿(this);

                switch (((핎<핇, global::핈.핈햐>)this).픪().핓(핈행, 하핀, 핈핆))
                {
                    case 1:
                        ((er)this).핓((global::핈.핈햎)_localctx, 1);
                        {
                            ((핎<핇, global::핈.핈햐>)this).핓(1705);
                            _localctx.핇햙 = valueRange();
                            _localctx.핇핪 = new ValueRangeConstraintElement(_localctx.핇햙.핇픯);
                        }
                        break;
                    case 2:
                        ((er)this).핓((global::핈.핈햎)_localctx, 2);
                        {
                            ((핎<핇, global::핈.핈햐>)this).핓(1708);
                            ((er)this).핓(하핷);
                            ((핎<핇, global::핈.핈햐>)this).핓(1709);
                            _localctx.핇핂 = this.햂();
                            _localctx.핇핪 = new SizeConstraintElement(_localctx.핇핂.핁픷);
                        }
                        break;
                    case 3:
                        ((er)this).핓((global::핈.핈햎)_localctx, 3);
                        {
                            ((핎<핇, global::핈.핈햐>)this).핓(1712);
                            ((er)this).핓(104);
                            ((핎<핇, global::핈.핈햐>)this).핓(1713);
                            _localctx.핇핌 = this.햂();
                            _localctx.핇핪 = new FromConstraintElement(_localctx.핇핌.핁픷);
                        }
                        break;
                    case 4:
                        ((er)this).핓((global::핈.핈햎)_localctx, 4);
                        {
                            ((핎<핇, global::핈.핈햐>)this).핓(1716);
                            ((er)this).핓(핢핺);
                            ((핎<핇, global::핈.핈햐>)this).핓(1717);
                            _localctx.핇햗 = rootElementSetSpec();
                            ((핎<핇, global::핈.핈햐>)this).핓(1718);
                            ((er)this).핓(핢픮);
                            _localctx.핇핪 = new ElementSetConstraintElement(_localctx.핇햗.핇학);
                        }
                        break;
                    case 5:
                        ((er)this).핓((global::핈.핈햎)_localctx, 5);
                        {
                            ((핎<핇, global::핈.핈햐>)this).핓(1721);
                            _localctx.핇햖 = containedSubtype();
                            _localctx.핇핪 = _localctx.핇햖.핇핤;
                        }
                        break;
                    case 6:
                        ((er)this).핓((global::핈.핈햎)_localctx, 6);
                        {
                            ((핎<핇, global::핈.핈햐>)this).핓(1724);
                            ((er)this).핓(하핖);
                            ((핎<핇, global::핈.핈햐>)this).핓(1725);
                            _localctx.핇햓 = this.핍();
                            _localctx.핇핪 = new PatternConstraintElement(_localctx.핇햓.핁햠);
                        }
                        break;
                    case 7:
                        ((er)this).핓((global::핈.핈햎)_localctx, 7);
                        {
                            ((핎<핇, global::핈.핈햐>)this).핓(1728);
                            ((er)this).핓(핢핆);
                            ((핎<핇, global::핈.핈햐>)this).핓(1736);
                            핈햢.핿(this);

                            switch (((global::핓.햢)핈행).핓(1))
                            {
                                case 87:
                                    {
                                        ((핎<핇, global::핈.핈햐>)this).핓(1729);
                                        ((er)this).핓(87);
                                        ((핎<핇, global::핈.핈햐>)this).핓(1730);
                                        _localctx.핇향 = this.햂();
                                        _localctx.핇핪 = new WithComponentConstraintElement(_localctx.핇향.핁픷);
                                    }
                                    break;
                                case 86:
                                    {
                                        ((핎<핇, global::핈.핈햐>)this).핓(1733);
                                        _localctx.핇핉 = innerTypeConstraints();
                                        _localctx.핇핪 = _localctx.핇핉.핇햡;
                                    }
                                    break;
                                default:
                                    throw new 핦((er)this);
                            }
                        }
                        break;
                }
            }
            catch (햄 re)
            {
                _localctx.행핊 = re;
                핈햢.핈((er)this, re);
                핈햢.핓((er)this, re);
            }
            finally
            {
                ((er)this).픾();
            }
            return _localctx;
        }

        [햍(0)]
        public dx containedSubtype()
        {
            dx _localctx = new dx(핈핆, this.핢());
            this.핓((global::핈.핈햎)_localctx, 192, 96);
            try
            {
                ((er)this).핓((global::핈.핈햎)_localctx, 1);
                {
                    _localctx.핇핤 = new IncludeTypeConstraintElement();
                    ((핎<핇, global::핈.핈햐>)this).핓(1743);
                    핈햢.핿(this);

                    if (((global::핓.햢)핈행).핓(1) == 하핌)
                    {
                        ((핎<핇, global::핈.핈햐>)this).핓(1741);
                        ((er)this).핓(하핌);
                        _localctx.핇핤.Includes = true;
                    }

                    ((핎<핇, global::핈.핈햐>)this).핓(1745);
                    _localctx.핇핾 = this.햏();
                    _localctx.핇핤.ConstraintType = _localctx.핇핾.핁햣;
                }
            }
            catch (햄 re)
            {
                _localctx.행핊 = re;
                핈햢.핈((er)this, re);
                핈햢.핓((er)this, re);
            }
            finally
            {
                ((er)this).픾();
            }
            return _localctx;
        }

        [햍(0)]
        public dy innerTypeConstraints()
        {
            dy _localctx = new dy(핈핆, this.핢());
            this.핓((global::핈.핈햎)_localctx, 194, 97);
            try
            {
                ((er)this).핓((global::핈.핈햎)_localctx, 1);
                {
                    _localctx.핇햡 = new WithComponentsConstraintElement();
                    ((핎<핇, global::핈.핈햐>)this).핓(1749);
                    ((er)this).핓(86);
                    ((핎<핇, global::핈.핈햐>)this).핓(1750);
                    ((er)this).핓(핢픴);
                    ((핎<핇, global::핈.핈햐>)this).핓(1754);
                    핈햢.핿(this);

                    if (((global::핓.햢)핈행).핓(1) == 핢햑)
                    {
                        ((핎<핇, global::핈.핈햐>)this).핓(1751);
                        ((er)this).핓(핢햑);
                        ((핎<핇, global::핈.핈햐>)this).핓(1752);
                        ((er)this).핓(핢핹);
                        _localctx.핇햡.Ellipsis = true;
                    }

                    ((핎<핇, global::핈.핈햐>)this).핓(1756);
                    _localctx.핇항 = typeConstraints();
                    ((핎<핇, global::핈.핈햐>)this).핓(1757);
                    ((er)this).핓(핢픾);
                    _localctx.핇햡.TypeConstraintList = _localctx.핇항.핇픽;
                }
            }
            catch (햄 re)
            {
                _localctx.행핊 = re;
                핈햢.핈((er)this, re);
                핈햢.핓((er)this, re);
            }
            finally
            {
                ((er)this).픾();
            }
            return _localctx;
        }

        [햍(0)]
        public dz valueRange()
        {
            dz _localctx = new dz(핈핆, this.핢());
            this.핓((global::핈.핈햎)_localctx, 196, 98);
            int _la;
            try
            {
                ((er)this).핓((global::핈.핈햎)_localctx, 1);
                {
                    _localctx.핇픯 = new ValueRange();
                    ((핎<핇, global::핈.핈햐>)this).핓(1766);
                    핈햢.핿(this);

                    switch (((global::핓.햢)핈행).핓(1))
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 17:
                        case 18:
                        case 19:
                        case 20:
                        case 21:
                        case 23:
                        case 24:
                        case 25:
                        case 26:
                        case 27:
                        case 28:
                        case 29:
                        case 30:
                        case 31:
                        case 32:
                        case 96:
                        case 103:
                        case 121:
                        case 123:
                        case 126:
                        case 128:
                        case 136:
                        case 150:
                        case 171:
                        case 174:
                        case 185:
                        case 186:
                        case 187:
                        case 188:
                        case 189:
                            {
                                ((핎<핇, global::핈.핈햐>)this).핓(1761);
                                _localctx.핇해 = this.핍();
                                _localctx.핇픯.MinValue = _localctx.핇해.핁햠;
                            }
                            break;
                        case 122:
                            {
                                ((핎<핇, global::핈.핈햐>)this).핓(1764);
                                ((er)this).핓(하항);
                                _localctx.핇픯.NoMinValue = true;
                            }
                            break;
                        default:
                            throw new 핦((er)this);
                    }
                    ((핎<핇, global::핈.핈햐>)this).핓(1784);
                    핈햢.핿(this);

                    _la = ((global::핓.햢)핈행).핓(1);
                    if (_la == 핢햊 || _la == 핢햍)
                    {
                        {
                            ((핎<핇, global::핈.핈햐>)this).핓(1770);
                            핈햢.핿(this);

                            _la = ((global::핓.햢)핈행).핓(1);
                            if (_la == 핢햍)
                            {
                                ((핎<핇, global::핈.핈햐>)this).핓(1768);
                                ((er)this).핓(핢햍);
                                _localctx.핇픯.LessThan = true;
                            }
                            ((핎<핇, global::핈.핈햐>)this).핓(1772);
                            ((er)this).핓(핢햊);
                            ((핎<핇, global::핈.핈햐>)this).핓(1775);
                            핈햢.핿(this);

                            _la = ((global::핓.햢)핈행).핓(1);
                            if (_la == 핢햍)
                            {
                                ((핎<핇, global::핈.핈햐>)this).핓(1773);
                                ((er)this).핓(핢햍);
                                _localctx.핇픯.GreaterThan = true;
                            }
                            ((핎<핇, global::핈.핈햐>)this).핓(1782);
                            핈햢.핿(this);

                            switch (((global::핓.햢)핈행).핓(1))
                            {
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                case 9:
                                case 10:
                                case 11:
                                case 12:
                                case 13:
                                case 14:
                                case 15:
                                case 16:
                                case 17:
                                case 18:
                                case 19:
                                case 20:
                                case 21:
                                case 23:
                                case 24:
                                case 25:
                                case 26:
                                case 27:
                                case 28:
                                case 29:
                                case 30:
                                case 31:
                                case 32:
                                case 96:
                                case 103:
                                case 121:
                                case 123:
                                case 126:
                                case 128:
                                case 136:
                                case 150:
                                case 171:
                                case 174:
                                case 185:
                                case 186:
                                case 187:
                                case 188:
                                case 189:
                                    {
                                        ((핎<핇, global::핈.핈햐>)this).핓(1777);
                                        _localctx.핇핬 = this.핍();
                                        _localctx.핇픯.MaxValue = _localctx.핇핬.핁햠;
                                    }
                                    break;
                                case 120:
                                    {
                                        ((핎<핇, global::핈.핈햐>)this).핓(1780);
                                        ((er)this).핓(하핾);
                                        _localctx.핇픯.NoMaxValue = true;
                                    }
                                    break;
                                default:
                                    throw new 핦((er)this);
                            }
                        }
                    }
                }
            }
            catch (햄 re)
            {
                _localctx.행핊 = re;
                핈햢.핈((er)this, re);
                핈햢.핓((er)this, re);
            }
            finally
            {
                ((er)this).픾();
            }
            return _localctx;
        }

        [햍(0)]
        public ea typeConstraints()
        {
            ea _localctx = new ea(핈핆, this.핢());
            this.핓((global::핈.핈햎)_localctx, 198, 99);
            int _la;
            try
            {
                ((er)this).핓((global::핈.핈햎)_localctx, 1);
                {
                    _localctx.핇픽 = new List<ConstraintElement>();
                    ((핎<핇, global::핈.핈햐>)this).핓(1787);
                    _localctx.핇햛 = this.핀();
                    _localctx.핇픽.Add((ConstraintElement)_localctx.핇햛.핇핛);
                    ((핎<핇, global::핈.핈햐>)this).핓(1795);
                    핈햢.핿(this);

                    _la = ((global::핓.햢)핈행).핓(1);
                    while (_la == 핢핹)
                    {
                        {
                            ((핎<핇, global::핈.핈햐>)this).핓(1789);
                            ((er)this).핓(핢핹);
                            ((핎<핇, global::핈.핈햐>)this).핓(1790);
                            _localctx.핇핝 = this.핀();
                            _localctx.핇픽.Add((ConstraintElement)_localctx.핇핝.핇핛);
                        }
                        ((핎<핇, global::핈.핈햐>)this).핓(1797);
                        핈햢.핿(this);

                        _la = ((global::핓.햢)핈행).핓(1);
                    }
                }
            }
            catch (햄 re)
            {
                _localctx.행핊 = re;
                핈햢.핈((er)this, re);
                핈햢.핓((er)this, re);
            }
            finally
            {
                ((er)this).픾();
            }
            return _localctx;
        }
    }
} // namespace Lextm.SharpSnmpPro.Mib
