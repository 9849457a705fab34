/*
 * Parses the agent-capabilities, trap-type, access, status and object-list parts of a MIB module.
 * Each public method reads one construct and returns a context object that carries the model
 * object it built. Every method follows the same frame: it creates its context and registers it
 * with EnterRuleContext under its own index (71 through 84, in document order). It then records a
 * state number through SetState before each match or decision, and leaves through Parser.픾() in a
 * finally block. Choices come either from the code returned by Input.핓(1) or, where one code is
 * not enough, from Recognizer.픪().핓(...). Larger rules call smaller ones and copy their results
 * across: agentCapabilitiesMacro gathers modules, module gathers vargroups, and vargroup and core
 * use syntaxPart, access, accessPart and pibAccess.
 */
using System.Collections.Generic;

namespace 핓 {
public partial class 핬 : er {
	/// <summary>
	/// The same object typed as er, so calls such as Parser.핓(59) resolve against that type's
	/// members.
	/// </summary>
	private er Parser {
		get { return this; }
	}

	/// <summary>
	/// The same object typed as 핎&lt;핇, 핈.핈햐&gt;, which supplies the 핓(int) used by SetState and
	/// the 픪() whose result makes the multi-code decisions.
	/// </summary>
	private 핎<핇, global::핈.핈햐> Recognizer {
		get { return this; }
	}

	/// <summary>
	/// Exposes 핈행, the input that decision codes are read from and that every prediction call
	/// receives.
	/// </summary>
	private global::핓.햢 Input {
		get { return 핈행; }
	}

	/// <summary>
	/// Called once at the start of each rule, before any token is matched, with the new context, a
	/// state value and that rule's own index.
	/// </summary>
	private void EnterRuleContext(global::핈.핈햎 context, int state, int ruleIndex) {
		this.핓(context, state, ruleIndex);
	}

	/// <summary>
	/// Records which numbered alternative of the current rule is followed; rules with a single path
	/// always pass 1.
	/// </summary>
	private void EnterAlternative(global::핈.핈햎 context, int alternative) {
		Parser.핓(context, alternative);
	}

	/// <summary>
	/// Records the state number the parse has reached; every match and decision below is preceded
	/// by one of these calls.
	/// </summary>
	private void SetState(int state) {
		Recognizer.핓(state);
	}

	/// <summary>
	/// Two forms, chosen by code 59 or 126. The first builds a 햖 from a value and an optional text
	/// token. The second builds a 햡 and then tries four optional clauses, each tested once, so they
	/// are accepted only in the order 33, 60, 61, 62, followed by the required 41 and a text token.
	/// Any other leading code throws 핦.
	/// </summary>
	[햍(0)]
	public 핬.cx core() {
		var _ctx = new 핬.cx(핈핆, this.핢());
		EnterRuleContext(_ctx, 하햤, 71);
		try {
			int _la;
			SetState(1384);
			핈햢.핿(this);
			switch (Input.핓(1)) {
			case 59:
				EnterAlternative(_ctx, 1);
				{
				SetState(1347);
				Parser.핓(59);
				SetState(1348);
				_ctx.핆핷 = this.핍();
				SetState(1349);
				Parser.핓(41);
				SetState(1350);
				_ctx.핇핓 = Parser.핓(핢픩);

				            // A null token from Parser.핓(핢픩) gives null text instead of an
				            // exception.
				            _ctx.핆햋 = new 햖(_ctx.핆핷.핁햠,
				                                    _ctx.핇핓 != null ? _ctx.핇핓.핓() : null);
				        
				}
				break;
			case 126:
				EnterAlternative(_ctx, 2);
				{
				SetState(1353);
				Parser.핓(하픽);
				SetState(1354);
				_ctx.핇핈 = this.핍();

				    	// The object is created before the optional clauses so that each clause
				    	// can set its own property on _ctx.핆햋.
				    	_ctx.핆햋 = new 햡(_ctx.핇핈.핁햠);
				    
				SetState(1360);
				핈햢.핿(this);
				// Example: if the code here is 60, Syntax is skipped and WriteSyntax is tried
				// next; a 33 appearing after the 60 clause is never read as Syntax.
				_la = Input.핓(1);
				if (_la==33) {
					{
					SetState(1356);
					Parser.핓(33);
					SetState(1357);
					_ctx.핇핿 = this.syntaxPart();

				    		_ctx.핆햋.Syntax = _ctx.핇핿.핇햏;
				    	
					}
				}

				SetState(1366);
				핈햢.핿(this);
				_la = Input.핓(1);
				if (_la==60) {
					{
					SetState(1362);
					Parser.핓(60);
					SetState(1363);
					_ctx.핇햌 = this.syntaxPart();

				    		_ctx.핆햋.WriteSyntax = _ctx.핇햌.핇햏;
				    	
					}
				}

				SetState(1372);
				핈햢.핿(this);
				_la = Input.핓(1);
				if (_la==61) {
					{
					SetState(1368);
					Parser.핓(61);
					SetState(1369);
					_ctx.핇하 = this.access();

				    		_ctx.핆햋.MinAccess = _ctx.핇하.핇핋;
				    	
					}
				}

				SetState(1378);
				핈햢.핿(this);
				_la = Input.핓(1);
				if (_la==62) {
					{
					SetState(1374);
					Parser.핓(62);
					SetState(1375);
					_ctx.핇핢 = this.pibAccess();

				    		_ctx.핆햋.PibMinAccess = _ctx.핇핢.핇픰;
				    	
					}
				}

				SetState(1380);
				Parser.핓(41);
				SetState(1381);
				_ctx.핇픭 = Parser.핓(핢픩);

				        _ctx.핆햋.Description = _ctx.핇픭 != null ? _ctx.핇픭.핓() : null;
				    
				}
				break;
			default:
				// Reached when the code is neither 59 nor 126.
				throw new 핦(Parser);
			}
		}
		catch (햄 re) {
			// The error is stored on the context and handed to 핈햢 rather than rethrown, so the
			// caller still receives the partly filled _ctx; every rule below does the same.
			_ctx.행핊 = re;
			핈햢.핈(Parser, re);
			핈햢.핓(Parser, re);
		}
		finally {
			// Runs on success and on error alike, closing the rule opened by EnterRuleContext.
			Parser.픾();
		}
		return _ctx;
	}

	/// <summary>
	/// Maps the text of one 핢햒 token to an Access value by comparing it with five d.fv values in
	/// turn. The first match wins, and any other text throws SemanticException carrying that token.
	/// </summary>
	[햍(0)]
	public 핬.cy access() {
		var _ctx = new 핬.cy(핈핆, this.핢());
		EnterRuleContext(_ctx, 하햋, 72);
		try {
			EnterAlternative(_ctx, 1);
			SetState(1386);
			_ctx.핇픳 = Parser.핓(핢햒);

			    // A null token yields null text, which reaches the final else unless one of the
			    // compared d.fv values is also null.
			    if ((_ctx.핇픳 != null ? _ctx.핇픳.핓() : null) == d.fv.핿핃())
			    {
			        _ctx.핇핋 = global::Lextm.SharpSnmpPro.Mib.Access.NotAccessible;
			    }
			    else if ((_ctx.핇픳 != null ? _ctx.핇픳.핓() : null) == d.fv.핿픹())
			    {
			        _ctx.핇핋 = global::Lextm.SharpSnmpPro.Mib.Access.AccessibleForNotify;
			    }
			    else if ((_ctx.핇픳 != null ? _ctx.핇픳.핓() : null) == d.fv.핿픲())
			    {
			        _ctx.핇핋 = global::Lextm.SharpSnmpPro.Mib.Access.ReadOnly;
			    }
			    else if ((_ctx.핇픳 != null ? _ctx.핇픳.핓() : null) == d.fv.핿픬())
			    {
			        _ctx.핇핋 = global::Lextm.SharpSnmpPro.Mib.Access.ReadWrite;
			    }
			    else if ((_ctx.핇픳 != null ? _ctx.핇픳.핓() : null) == d.fv.핿핫())
			    {
			        _ctx.핇핋 = global::Lextm.SharpSnmpPro.Mib.Access.ReadCreate;
			    }
			    else
			    {
			        throw new global::Lextm.SharpSnmpPro.Mib.SemanticException(_ctx.핇픳, d.fv.핿핞());
			    }
			    
		}
		catch (햄 re) {
			_ctx.행핊 = re;
			핈햢.핈(Parser, re);
			핈햢.핓(Parser, re);
		}
		finally {
			Parser.픾();
		}
		return _ctx;
	}

	/// <summary>
	/// Same scheme as access, but the five texts map onto PibAccess and a failure uses d.fv.핿햕().
	/// Only the 핿핃() comparison is shared with access.
	/// </summary>
	[햍(0)]
	public 핬.cz pibAccess() {
		var _ctx = new 핬.cz(핈핆, this.핢());
		EnterRuleContext(_ctx, 핢핓, 73);
		try {
			EnterAlternative(_ctx, 1);
			SetState(1389);
			_ctx.핇픺 = Parser.핓(핢햒);

			    if ((_ctx.핇픺 != null ? _ctx.핇픺.핓() : null) == d.fv.핿핃())
			    {
			        _ctx.핇픰 = global::Lextm.SharpSnmpPro.Mib.PibAccess.NotAccessible;
			    }
			    else if ((_ctx.핇픺 != null ? _ctx.핇픺.핓() : null) == d.fv.핿한())
			    {
			        _ctx.핇픰 = global::Lextm.SharpSnmpPro.Mib.PibAccess.Install;
			    }
			    else if ((_ctx.핇픺 != null ? _ctx.핇픺.핓() : null) == d.fv.핿핣())
			    {
			        _ctx.핇픰 = global::Lextm.SharpSnmpPro.Mib.PibAccess.Notify;
			    }
			    else if ((_ctx.핇픺 != null ? _ctx.핇픺.핓() : null) == d.fv.핿합())
			    {
			        _ctx.핇픰 = global::Lextm.SharpSnmpPro.Mib.PibAccess.InstallNotify;
			    }
			    else if ((_ctx.핇픺 != null ? _ctx.핇픺.핓() : null) == d.fv.핿할())
			    {
			        _ctx.핇픰 = global::Lextm.SharpSnmpPro.Mib.PibAccess.ReportOnly;
			    }
			    else
			    {
			        throw new global::Lextm.SharpSnmpPro.Mib.SemanticException(_ctx.핇픺, d.fv.핿햕());
			    }
			    
		}
		catch (햄 re) {
			_ctx.행핊 = re;
			핈햢.핈(Parser, re);
			핈햢.핓(Parser, re);
		}
		finally {
			Parser.픾();
		}
		return _ctx;
	}

	/// <summary>
	/// Reads codes 31 and 63, then a text token that becomes the macro's constructor argument. It
	/// continues with a status after 40, a description after 41, an optional reference after 43,
	/// and then any number of modules.
	/// </summary>
	[햍(0)]
	public 핬.da agentCapabilitiesMacro() {
		var _ctx = new 핬.da(핈핆, this.핢());
		EnterRuleContext(_ctx, 핢핿, 74);
		try {
			int _la;
			EnterAlternative(_ctx, 1);
			SetState(1392);
			Parser.핓(31);
			SetState(1393);
			Parser.핓(63);
			SetState(1394);
			_ctx.핇행 = Parser.핓(핢픩);

			        // The macro is built here so the later steps can set Status, Description and
			        // Reference on it.
			        _ctx.핇햢 = new global::Lextm.SharpSnmpPro.Mib.AgentCapabilitiesMacro(_ctx.핇행 != null ? _ctx.핇행.핓() : null);
			    
			SetState(1396);
			Parser.핓(40);
			SetState(1397);
			_ctx.핇핁 = this.statusPart();

			        _ctx.핇햢.Status = _ctx.핇핁.핇햇;
			    
			SetState(1399);
			Parser.핓(41);
			SetState(1400);
			_ctx.핇핆 = Parser.핓(핢픩);

			        _ctx.핇햢.Description = _ctx.핇핆 != null ? _ctx.핇핆.핓() : null;
			    
			SetState(1405);
			핈햢.핿(this);
			_la = Input.핓(1);
			if (_la==43) {
				{
				SetState(1402);
				Parser.핓(43);
				SetState(1403);
				_ctx.핇핇 = Parser.핓(핢픩);

				        _ctx.핇햢.Reference = _ctx.핇핇 != null ? _ctx.핇핇.핓() : null;
				    
				}
			}

			SetState(1412);
			핈햢.핿(this);
			_la = Input.핓(1);
			// Loops while the next code is 64, which is also the first code module() matches; with
			// no modules, nothing is added to Modules.
			while (_la==64) {
				{
				{
				SetState(1407);
				_ctx.핇픻 = this.module();

				       _ctx.핇햢.Modules.Add(_ctx.핇픻.핇픪);
				    
				}
				}
				SetState(1414);
				핈햢.핿(this);
				_la = Input.핓(1);
			}
		}
		catch (햄 re) {
			_ctx.행핊 = re;
			핈햢.핈(Parser, re);
			핈햢.핓(Parser, re);
		}
		finally {
			Parser.픾();
		}
		return _ctx;
	}

	/// <summary>
	/// Accepts two texts, mapped to Current or Obsolete; any other text throws SemanticException
	/// built from d.fv.핿핪().
	/// </summary>
	[햍(0)]
	public 핬.db statusPart() {
		var _ctx = new 핬.db(핈핆, this.핢());
		EnterRuleContext(_ctx, 핢하, 75);
		try {
			EnterAlternative(_ctx, 1);
			SetState(1415);
			_ctx.핇핹 = Parser.핓(핢햒);

			    if ((_ctx.핇핹 != null ? _ctx.핇핹.핓() : null) == d.fv.핿핕())
			    {
			        _ctx.핇햇 = global::Lextm.SharpSnmpPro.Mib.EntityStatus.Current;
			    }
			    else if ((_ctx.핇핹 != null ? _ctx.핇핹.핓() : null) == d.fv.핿햎())
			    {
			        _ctx.핇햇 = global::Lextm.SharpSnmpPro.Mib.EntityStatus.Obsolete;
			    }
			    else
			    {
			        throw new global::Lextm.SharpSnmpPro.Mib.SemanticException(_ctx.핇핹, d.fv.핿핪());
			    }
			    
		}
		catch (햄 re) {
			_ctx.행핊 = re;
			핈햢.핈(Parser, re);
			핈햢.핓(Parser, re);
		}
		finally {
			Parser.픾();
		}
		return _ctx;
	}

	/// <summary>
	/// Reads code 64 and a 핢햒 name, then an optional value. Next comes a required list of at least
	/// one include, opened by 하핌 and 핢픴, separated by 핢핹 and closed by 핢픾. It ends with zero or
	/// more vargroups.
	/// </summary>
	[햍(0)]
	public 핬.dc module() {
		var _ctx = new 핬.dc(핈핆, this.핢());
		EnterRuleContext(_ctx, 핢픭, 76);
		try {
			int _la;
			int la_;
			EnterAlternative(_ctx, 1);
			SetState(1418);
			Parser.핓(64);
			SetState(1419);
			_ctx.핇햊 = Parser.핓(핢햒);

			    _ctx.핇픪 = new global::Lextm.SharpSnmpPro.Mib.AgentCapabilitiesModule(_ctx.핇햊 != null ? _ctx.핇햊.핓() : null);
			    // The same name token is also handed to this.핓 once the module object exists.
			    this.핓(_ctx.핇햊);
			    
			SetState(1424);
			핈햢.핿(this);
			_la = Input.핓(1);
			// A set test over three 64-wide windows. A code in 0..63 is taken when its bit in
			// 8585740286 is set, codes 96..159 use 18015503557591169 after subtracting 96, and
			// codes from 핢픴 up use 507913. The & ~0x3f test is zero only for a difference in
			// 0..63, so negatives fail. Example: code 1 passes, because 8585740286 / 2 =
			// 4292870143 is odd; code 0 fails, because 8585740286 is even.
			if ((((_la) & ~0x3f) == 0 && ((1L << _la) & 8585740286L) != 0) || ((((_la - 96)) & ~0x3f) == 0 && ((1L << (_la - 96)) & 18015503557591169L) != 0) || ((((_la - 핢픴)) & ~0x3f) == 0 && ((1L << (_la - 핢픴)) & 507913L) != 0)) {
				{
				SetState(1421);
				_ctx.핇햑 = this.핍();

				        _ctx.핇픪.Value = _ctx.핇햑.핁햠;
				    
				}
			}

			SetState(1426);
			Parser.핓(하핌);
			SetState(1427);
			Parser.핓(핢픴);
			SetState(1428);
			_ctx.핇햄 = this.핍();

			    _ctx.핇픪.Includes.Add(_ctx.핇햄.핁햠);
			    
			SetState(1436);
			핈햢.핿(this);
			// The prediction result drives the loop: 2 reads one more 핢핹-separated include, while
			// 1 or 0 ends it. The same pattern recurs at decision 112 and in trapTypeMacro.
			la_ = Recognizer.픪().핓(핈행, 107, 핈핆);
			while (la_!=1 && la_!=0) {
				if (la_==2) {
					{
					{
					SetState(1430);
					Parser.핓(핢핹);
					SetState(1431);
					_ctx.핇핲 = this.핍();

					      _ctx.핇픪.Includes.Add(_ctx.핇핲.핁햠);
					    
					}
					}
				}
				SetState(1438);
				핈햢.핿(this);
				la_ = Recognizer.픪().핓(핈행, 107, 핈핆);
			}
			SetState(1439);
			Parser.핓(핢픾);
			SetState(1445);
			핈햢.핿(this);
			_la = Input.핓(1);
			// Each vargroup starts by matching 65, so this loop test and vargroup() agree on the
			// leading code.
			while (_la==65) {
				{
				{
				SetState(1440);
				_ctx.핇햍 = this.vargroup();

				        _ctx.핇픪.Variations.Add(_ctx.핇햍.핇픴);
				    
				}
				}
				SetState(1447);
				핈햢.핿(this);
				_la = Input.핓(1);
			}
		}
		catch (햄 re) {
			_ctx.행핊 = re;
			핈햢.핈(Parser, re);
			핈햢.핓(Parser, re);
		}
		finally {
			Parser.픾();
		}
		return _ctx;
	}

	/// <summary>
	/// Builds a Variantion from the value after code 65. It then takes, each at most once and in
	/// this order, a syntax after 33, a write syntax after 60, an access after 36, a creation list
	/// after 66 and a default after 92, before the required description after 41.
	/// </summary>
	[햍(0)]
	public 핬.dd vargroup() {
		var _ctx = new 핬.dd(핈핆, this.핢());
		EnterRuleContext(_ctx, 핢픳, 77);
		try {
			int _la;
			int la_;
			EnterAlternative(_ctx, 1);
			SetState(1448);
			Parser.핓(65);
			SetState(1449);
			_ctx.핇픿 = this.핍();

			        _ctx.핇픴 = new global::Lextm.SharpSnmpPro.Mib.Variantion(_ctx.핇픿.핁햠);
			    
			SetState(1455);
			핈햢.핿(this);
			_la = Input.핓(1);
			if (_la==33) {
				{
				SetState(1451);
				Parser.핓(33);
				SetState(1452);
				_ctx.핇핺 = this.syntaxPart();

				        _ctx.핇픴.Syntax = _ctx.핇핺.핇햏;
				    
				}
			}

			SetState(1461);
			핈햢.핿(this);
			_la = Input.핓(1);
			if (_la==60) {
				{
				SetState(1457);
				Parser.핓(60);
				SetState(1458);
				_ctx.핇했 = this.syntaxPart();

				        _ctx.핇픴.WriteSyntax = _ctx.핇했.핇햏;
				    
				}
			}

			SetState(1467);
			핈햢.핿(this);
			_la = Input.핓(1);
			if (_la==36) {
				{
				SetState(1463);
				Parser.핓(36);
				SetState(1464);
				_ctx.핇픸 = this.accessPart();

				        _ctx.핇픴.Access = _ctx.핇픸.핇햃;
				    
				}
			}

			SetState(1484);
			핈햢.핿(this);
			_la = Input.핓(1);
			// The creation list holds at least one value, since the first 핍() call is
			// unconditional; each further value must be preceded by 핢핹.
			if (_la==66) {
				{
				SetState(1469);
				Parser.핓(66);
				SetState(1470);
				Parser.핓(핢픴);
				SetState(1471);
				_ctx.핇픾 = this.핍();

				        _ctx.핇픴.CreationRequires.Add(_ctx.핇픾.핁햠);
				    
				SetState(1479);
				핈햢.핿(this);
				la_ = Recognizer.픪().핓(핈행, 112, 핈핆);
				while (la_!=1 && la_!=0) {
					if (la_==2) {
						{
						{
						SetState(1473);
						Parser.핓(핢핹);
						SetState(1474);
						_ctx.핇햘 = this.핍();

						        _ctx.핇픴.CreationRequires.Add(_ctx.핇햘.핁햠);
						    
						}
						}
					}
					SetState(1481);
					핈햢.핿(this);
					la_ = Recognizer.픪().핓(핈행, 112, 핈핆);
				}
				SetState(1482);
				Parser.핓(핢픾);
				}
			}

			SetState(1506);
			핈햢.핿(this);
			_la = Input.핓(1);
			if (_la==92) {
				{
				SetState(1486);
				Parser.핓(92);
				SetState(1487);
				Parser.핓(핢픴);
				SetState(1503);
				핈햢.핿(this);
				// Case 1 reads 핢햒 tokens where even the first is optional, so the identifier list
				// may stay empty; case 2 reads one value into DefaultValue. Any other result skips
				// both, but 핢픾 is still required.
				switch ( Recognizer.픪().핓(핈행, 하햓, 핈핆) ) {
				case 1:
					{
					SetState(1490);
					핈햢.핿(this);
					_la = Input.핓(1);
					if (_la==핢햒) {
						{
						SetState(1488);
						_ctx.핇픮 = Parser.핓(핢햒);
						// A null token adds a null entry; each token is also passed to this.픰.
						_ctx.핇픴.DefaultValueIdentifiers.Add(_ctx.핇픮 != null ? _ctx.핇픮.핓() : null);
						this.픰(_ctx.핇픮);
						}
					}

					SetState(1497);
					핈햢.핿(this);
					la_ = Recognizer.픪().핓(핈행, 하햖, 핈핆);
					while (la_!=1 && la_!=0) {
						if (la_==2) {
							{
							{
							SetState(1492);
							Parser.핓(핢핹);
							SetState(1493);
							_ctx.핇햐 = Parser.핓(핢햒);
							_ctx.핇픴.DefaultValueIdentifiers.Add(_ctx.핇햐 != null ? _ctx.핇햐.핓() : null);
							this.픰(_ctx.핇햐);
							}
							}
						}
						SetState(1499);
						핈햢.핿(this);
						la_ = Recognizer.픪().핓(핈행, 하햖, 핈핆);
					}
					}
					break;

				case 2:
					{
					SetState(1500);
					_ctx.핇핽 = this.핍();
					_ctx.핇픴.DefaultValue = _ctx.핇핽.핁햠;
					}
					break;
				}
				SetState(1505);
				Parser.핓(핢픾);
				}
			}

			SetState(1508);
			Parser.핓(41);
			SetState(1509);
			_ctx.핇핳 = Parser.핓(핢픩);

			        _ctx.핇픴.Description = _ctx.핇핳 != null ? _ctx.핇핳.핓() : null;
			    
		}
		catch (햄 re) {
			_ctx.행핊 = re;
			핈햢.핈(Parser, re);
			핈햢.핓(Parser, re);
		}
		finally {
			Parser.픾();
		}
		return _ctx;
	}

	/// <summary>
	/// Wraps one call to 햃() and exposes its 핁핡 as 핇햏, which core and vargroup copy into their
	/// syntax properties.
	/// </summary>
	[햍(0)]
	public 핬.de syntaxPart() {
		var _ctx = new 핬.de(핈핆, this.핢());
		EnterRuleContext(_ctx, 핢픺, 78);
		try {
			EnterAlternative(_ctx, 1);
			SetState(1512);
			_ctx.핇햣 = this.햃();

			        _ctx.핇햏 = _ctx.핇햣.핁핡;
			    
		}
		catch (햄 re) {
			_ctx.행핊 = re;
			핈햢.핈(Parser, re);
			핈햢.핓(Parser, re);
		}
		finally {
			Parser.픾();
		}
		return _ctx;
	}

	/// <summary>
	/// Like access, but this set accepts 핿햙() for NotImplemented and 핿핵() for WriteOnly and has no
	/// NotAccessible entry. vargroup uses this rule; core uses access.
	/// </summary>
	[햍(0)]
	public 핬.df accessPart() {
		var _ctx = new 핬.df(핈핆, this.핢());
		EnterRuleContext(_ctx, 핢행, 79);
		try {
			EnterAlternative(_ctx, 1);
			SetState(1515);
			_ctx.핇핍 = Parser.핓(핢햒);

			    if ((_ctx.핇핍 != null ? _ctx.핇핍.핓() : null) == d.fv.핿햙())
			    {
			        _ctx.핇햃 = global::Lextm.SharpSnmpPro.Mib.Access.NotImplemented;
			    }
			    else if ((_ctx.핇핍 != null ? _ctx.핇핍.핓() : null) == d.fv.핿픹())
			    {
			        _ctx.핇햃 = global::Lextm.SharpSnmpPro.Mib.Access.AccessibleForNotify;
			    }
			    else if ((_ctx.핇핍 != null ? _ctx.핇핍.핓() : null) == d.fv.핿픲())
			    {
			        _ctx.핇햃 = global::Lextm.SharpSnmpPro.Mib.Access.ReadOnly;
			    }
			    else if ((_ctx.핇핍 != null ? _ctx.핇핍.핓() : null) == d.fv.핿픬())
			    {
			        _ctx.핇햃 = global::Lextm.SharpSnmpPro.Mib.Access.ReadWrite;
			    }
			    else if ((_ctx.핇핍 != null ? _ctx.핇핍.핓() : null) == d.fv.핿핫())
			    {
			        _ctx.핇햃 = global::Lextm.SharpSnmpPro.Mib.Access.ReadCreate;
			    }
			    else if ((_ctx.핇핍 != null ? _ctx.핇핍.핓() : null) == d.fv.핿핵())
			    {
			        _ctx.핇햃 = global::Lextm.SharpSnmpPro.Mib.Access.WriteOnly;
			    }
			    else
			    {
			        throw new global::Lextm.SharpSnmpPro.Mib.SemanticException(_ctx.핇핍, d.fv.핿핂());
			    }
			    
		}
		catch (햄 re) {
			_ctx.행핊 = re;
			핈햢.핈(Parser, re);
			핈햢.핓(Parser, re);
		}
		finally {
			Parser.픾();
		}
		return _ctx;
	}

	/// <summary>
	/// Creates the TrapTypeMacro before any token is read and passes the value after 32 and 67 to
	/// its 핓. An optional list after 68 is added to the collection from 핋(), and optional values
	/// after 41 and 43 go to 핈 and 핿. Every value here comes from 핍(); no text token is read.
	/// </summary>
	[햍(0)]
	public 핬.dg trapTypeMacro() {
		var _ctx = new 핬.dg(핈핆, this.핢());
		EnterRuleContext(_ctx, 핢핆, 80);
		try {
			int _la;
			int la_;
			EnterAlternative(_ctx, 1);
			_ctx.핇햒 = new global::Lextm.SharpSnmpPro.Mib.TrapTypeMacro();
			SetState(1519);
			Parser.핓(32);
			SetState(1520);
			Parser.핓(67);
			SetState(1521);
			_ctx.핇햅 = this.핍();

			        _ctx.핇햒.핓(_ctx.핇햅.핁햠);
			    
			SetState(1538);
			핈햢.핿(this);
			_la = Input.핓(1);
			if (_la==68) {
				{
				SetState(1523);
				Parser.핓(68);
				SetState(1524);
				Parser.핓(핢픴);
				SetState(1525);
				_ctx.핇햜 = this.핍();

				        _ctx.핇햒.핋().Add(_ctx.핇햜.핁햠);
				    
				SetState(1533);
				핈햢.핿(this);
				la_ = Recognizer.픪().핓(핈행, 하핉, 핈핆);
				while (la_!=1 && la_!=0) {
					if (la_==2) {
						{
						{
						SetState(1527);
						Parser.핓(핢핹);
						SetState(1528);
						_ctx.핇픩 = this.핍();

						        _ctx.핇햒.핋().Add(_ctx.핇픩.핁햠);
						    
						}
						}
					}
					SetState(1535);
					핈햢.핿(this);
					la_ = Recognizer.픪().핓(핈행, 하핉, 핈핆);
				}
				SetState(1536);
				Parser.핓(핢픾);
				}
			}

			SetState(1544);
			핈햢.핿(this);
			// Unlike the 43 clause below, whether a 41 clause follows is decided by the prediction
			// call rather than by one code; only a result of 1 takes it.
			la_ = Recognizer.픪().핓(핈행, 하핾, 핈핆);
			if (la_==1) {
				{
				SetState(1540);
				Parser.핓(41);
				SetState(1541);
				_ctx.핇햝 = this.핍();

				        _ctx.핇햒.핈(_ctx.핇햝.핁햠);
				    
				}
			}

			SetState(1550);
			핈햢.핿(this);
			_la = Input.핓(1);
			if (_la==43) {
				{
				SetState(1546);
				Parser.핓(43);
				SetState(1547);
				_ctx.핇핅 = this.핍();

				        _ctx.핇햒.핿(_ctx.핇핅.핁햠);
				    
				}
			}

		}
		catch (햄 re) {
			_ctx.행핊 = re;
			핈햢.핈(Parser, re);
			핈햢.핓(Parser, re);
		}
		finally {
			Parser.픾();
		}
		return _ctx;
	}

	/// <summary>
	/// Returns the list collected by objects() as 핇핡 without further change.
	/// </summary>
	[햍(0)]
	public 핬.dh objectsPart() {
		var _ctx = new 핬.dh(핈핆, this.핢());
		EnterRuleContext(_ctx, 핢픻, 81);
		try {
			EnterAlternative(_ctx, 1);
			SetState(1552);
			_ctx.핇핒 = this.objects();

			        _ctx.핇핡 = _ctx.핇핒.핇핥;
			    
		}
		catch (햄 re) {
			_ctx.행핊 = re;
			핈햢.핈(Parser, re);
			핈햢.핓(Parser, re);
		}
		finally {
			Parser.픾();
		}
		return _ctx;
	}

	[햍(0)]
	public 핬.di objectsList() {
		var _ctx = new 핬.di(핈핆, this.핢());
		EnterRuleContext(_ctx, 핢핹, 82);
		try {
			EnterAlternative(_ctx, 1);
			// The empty list is replaced by the one gathered in objects() as soon as that call
			// returns.
			_ctx.핇햦 = new List<global::Lextm.SharpSnmpPro.Mib.TypeOrValue>();
			SetState(1556);
			_ctx.핇햠 = this.objects();

			        _ctx.핇햦 = _ctx.핇햠.핇핥;
			    
		}
		catch (햄 re) {
			_ctx.행핊 = re;
			핈햢.핈(Parser, re);
			핈햢.핓(Parser, re);
		}
		finally {
			Parser.픾();
		}
		return _ctx;
	}

	/// <summary>
	/// The prediction at decision 하항 chooses between a 햏() result (1) and a 핍() result (2),
	/// wrapping either in a TypeOrValue. Any other result leaves 핇핟 unassigned by this call.
	/// </summary>
	[햍(0)]
	public 핬.dj notification() {
		var _ctx = new 핬.dj(핈핆, this.핢());
		EnterRuleContext(_ctx, 핢햊, 83);
		try {
			SetState(1565);
			핈햢.핿(this);
			switch ( Recognizer.픪().핓(핈행, 하항, 핈핆) ) {
			case 1:
				EnterAlternative(_ctx, 1);
				SetState(1559);
				_ctx.핇햆 = this.햏();
				_ctx.핇핟 = new global::Lextm.SharpSnmpPro.Mib.TypeOrValue(_ctx.핇햆.핁햣);
				break;

			case 2:
				EnterAlternative(_ctx, 2);
				SetState(1562);
				_ctx.핇핼 = this.핍();
				_ctx.핇핟 = new global::Lextm.SharpSnmpPro.Mib.TypeOrValue(_ctx.핇핼.핁햠);
				break;
			}
		}
		catch (햄 re) {
			_ctx.행핊 = re;
			핈햢.핈(Parser, re);
			핈햢.핓(Parser, re);
		}
		finally {
			Parser.픾();
		}
		return _ctx;
	}

	/// <summary>
	/// Reads one notification, then another each time the next code is 핢핹, adding every wrapped
	/// TypeOrValue to 핇핥 in source order. Example: three items separated by two 핢핹 codes give three
	/// entries.
	/// </summary>
	[햍(0)]
	public 핬.dk objects() {
		var _ctx = new 핬.dk(핈핆, this.핢());
		EnterRuleContext(_ctx, 핢햄, 84);
		try {
			int _la;
			EnterAlternative(_ctx, 1);
			SetState(1567);
			_ctx.핇핱 = this.notification();
			_ctx.핇핥.Add(_ctx.핇핱.핇핟);
			SetState(1575);
			핈햢.핿(this);
			_la = Input.핓(1);
			while (_la==핢핹) {
				{
				{
				SetState(1569);
				Parser.핓(핢핹);
				SetState(1570);
				_ctx.핇핔 = this.notification();
				_ctx.핇핥.Add(_ctx.핇핔.핇핟);
				}
				}
				SetState(1577);
				핈햢.핿(this);
				_la = Input.핓(1);
			}
		}
		catch (햄 re) {
			_ctx.행핊 = re;
			핈햢.핈(Parser, re);
			핈햢.핓(Parser, re);
		}
		finally {
			Parser.픾();
		}
		return _ctx;
	}
}
}
