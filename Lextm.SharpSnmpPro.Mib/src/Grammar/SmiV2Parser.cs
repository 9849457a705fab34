/*
 * Parser rules built on the ANTLR runtime that read one ObjectTypeMacro definition and the small
 * clauses it is made of, filling model objects while tokens are matched. objectTypeMacro drives
 * the work: it matches a fixed sequence of required and optional clauses and calls the helper
 * rules, such as access, status, indexList and bitsValue, copying each one's result into the
 * macro. Every rule follows the same frame: EnterRule, update State before each match or sub-rule,
 * then ExitRule in finally. A RecognitionException is recorded on the returned context rather than
 * thrown, so callers get a context whose result may be only partly filled.
 */
namespace Lextm.SharpSnmpPro.Mib.Grammar
{
	using System.Collections.Generic;
	using Antlr4.Runtime;

	public partial class SmiV2Parser : Parser
	{
		/// <summary>
		/// Reads one macro in strict clause order. Each optional clause is checked only at its own
		/// point, using the next token or an adaptive prediction, so a clause that appears out of
		/// this order is not picked up later.
		/// </summary>
		[RuleVersion(0)]
		public ObjectTypeMacroContext objectTypeMacro()
		{
			ObjectTypeMacroContext _localctx = new ObjectTypeMacroContext(_ctx, State);
			EnterRule(_localctx, 96, 48);
			int _la;
			int _alt;
			try
			{
				EnterOuterAlt(_localctx, 1);
				{
				// The result exists before the first Match, so a parse that fails and recovers
				// still returns an object holding every clause read before the error.
				_localctx.result = new Lextm.SharpSnmpPro.Mib.ObjectTypeMacro();
				State = 916;
				Match(23);
				State = 917;
				Match(33);
				State = 918;
				_localctx.syntaxPart = syntax();
				_localctx.result.Syntax = _localctx.syntaxPart.result;
				// Each State assignment records the current grammar position for error reporting.
				// Sync gives the error strategy a chance to resynchronise before the lookahead
				// decision that follows.
				State = 924;
				_errHandler.Sync(this);
				_la = _input.La(1);
				// The Units clause is optional and is entered only when the next token type is 34.
				// Units gets the matched token's text, or null if Match returned null.
				if (_la == 34) {
					{
					State = 921;
					Match(34);
					State = 922;
					_localctx.units = Match(핢픩);
					_localctx.result.Units = _localctx.units != null ? _localctx.units.Text : null;
					}
				}

				State = 939;
				_errHandler.Sync(this);
				_la = _input.La(1);
				// At most one access form is read. Lookahead 35 or 36 sets SmiVersion to V2 or V1
				// and then reads access(). Lookahead 37 reads pibAccess(). Tokens 38 to 40, and
				// any other token, skip the section and leave MibAccess, PibAccess and SmiVersion
				// as they were.
				switch (_la)
				{
				case 35:
				case 36:
					{
					State = 930;
					_errHandler.Sync(this);
					// The lookahead is read again here. The outer case has already narrowed it to
					// 35 or 36, so the default branch, which throws NoViableAltException, only
					// covers any other token.
					switch (_input.La(1))
					{
					case 35:
						{
						State = 926;
						Match(35);
						_localctx.result.SmiVersion = Lextm.SharpSnmpPro.Mib.SmiVersion.V2;
						}
						break;
					case 36:
						{
						State = 928;
						Match(36);
						_localctx.result.SmiVersion = Lextm.SharpSnmpPro.Mib.SmiVersion.V1;
						}
						break;
					default:
						throw new NoViableAltException(this);
					}
					State = 932;
					_localctx.mibAccess = access();
					_localctx.result.MibAccess = _localctx.mibAccess.result;
					}
					break;
				case 37:
					{
					State = 935;
					Match(37);
					State = 936;
					_localctx.pibAccessPart = pibAccess();
					_localctx.result.PibAccess = _localctx.pibAccessPart.result;
					}
					break;
				case 38:
				case 39:
				case 40:
					break;
				default:
					break;
				}
				State = 947;
				_errHandler.Sync(this);
				_la = _input.La(1);
				// PibReference and then PibTag are each optional. Each is a single objectName
				// placed between the same two delimiter token types used by augments and
				// indexList.
				if (_la == 38) {
					{
					State = 941;
					Match(38);
					State = 942;
					Match(핢픴);
					State = 943;
					_localctx.pibReference = objectName();
					State = 944;
					Match(핢픾);
					_localctx.result.PibReference = _localctx.pibReference.result;
					}
				}

				State = 955;
				_errHandler.Sync(this);
				_la = _input.La(1);
				if (_la == 39) {
					{
					State = 949;
					Match(39);
					State = 950;
					Match(핢픴);
					State = 951;
					_localctx.pibTag = objectName();
					State = 952;
					Match(핢픾);
					_localctx.result.PibTag = _localctx.pibTag.result;
					}
				}

				// Token 40 and the status clause are required. A missing token makes Match report
				// it through the error strategy.
				State = 957;
				Match(40);
				State = 958;
				_localctx.statusPart = status();
				_localctx.result.Status = _localctx.statusPart.result;
				State = 963;
				_errHandler.Sync(this);
				// Whether Description is present is decided by adaptive prediction at decision 64,
				// not by a single-token check, so more than one token of lookahead may be
				// consulted.
				if (Interpreter.AdaptivePredict(_input, 64, _ctx) == 1) {
					{
					State = 960;
					Match(41);
					State = 961;
					_localctx.description = Match(핢픩);
					_localctx.result.Description = _localctx.description != null ? _localctx.description.Text : null;
					}
				}

				State = 980;
				_errHandler.Sync(this);
				_la = _input.La(1);
				// InstallErrors: the first entry is required once the clause starts. The loop then
				// keeps going while prediction 65 returns 2, each pass matching a separator and
				// one more installError. It stops on 1 or 0, and after that the closing delimiter
				// must follow. Three listed entries give three Add calls in source order.
				if (_la == 42) {
					{
					State = 965;
					Match(42);
					State = 966;
					Match(핢픴);
					State = 967;
					_localctx.firstInstallError = installError();
					_localctx.result.InstallErrors.Add(_localctx.firstInstallError.result);
					State = 975;
					_errHandler.Sync(this);
					_alt = Interpreter.AdaptivePredict(_input, 65, _ctx);
					while (_alt != 1 && _alt != 0) {
						if (_alt == 2) {
							{
							State = 969;
							Match(핢핹);
							State = 970;
							_localctx.nextInstallError = installError();
							_localctx.result.InstallErrors.Add(_localctx.nextInstallError.result);
							}
						}
						State = 977;
						_errHandler.Sync(this);
						_alt = Interpreter.AdaptivePredict(_input, 65, _ctx);
					}
					State = 978;
					Match(핢픾);
					}
				}

				State = 985;
				_errHandler.Sync(this);
				_la = _input.La(1);
				if (_la == 43) {
					{
					State = 982;
					Match(43);
					State = 983;
					_localctx.reference = Match(핢픩);
					_localctx.result.Reference = _localctx.reference != null ? _localctx.reference.Text : null;
					}
				}

				State = 1007;
				_errHandler.Sync(this);
				_la = _input.La(1);
				// At most one of IndexList, Augments, PibIndex or PibExtends is set, chosen by the
				// next token. Any token other than 44 to 47 leaves all four unset.
				switch (_la)
				{
				case 44:
					{
					{
					State = 987;
					Match(44);
					State = 988;
					_localctx.indexListPart = indexList();
					_localctx.result.IndexList = _localctx.indexListPart.result;
					}
					}
					break;
				case 45:
					{
					{
					State = 991;
					Match(45);
					State = 992;
					_localctx.augmentsPart = augments();
					// The augments rule returns only the object name. Here it is wrapped in a new
					// Augments through SetName before it is stored.
					Lextm.SharpSnmpPro.Mib.Augments augmentation = new Lextm.SharpSnmpPro.Mib.Augments();
					augmentation.SetName(_localctx.augmentsPart.result);
					_localctx.result.Augments = augmentation;
					}
					}
					break;
				case 46:
					{
					{
					State = 995;
					Match(46);
					State = 996;
					Match(핢픴);
					State = 997;
					_localctx.pibIndex = objectName();
					State = 998;
					Match(핢픾);
					_localctx.result.PibIndex = _localctx.pibIndex.result;
					}
					}
					break;
				case 47:
					{
					{
					State = 1001;
					Match(47);
					State = 1002;
					Match(핢픴);
					State = 1003;
					_localctx.pibExtends = objectName();
					State = 1004;
					Match(핢픾);
					_localctx.result.PibExtends = _localctx.pibExtends.result;
					}
					}
					break;
				default:
					break;
				}
				State = 1024;
				_errHandler.Sync(this);
				_la = _input.La(1);
				// UniquenessValues uses the same first-then-separator loop as InstallErrors,
				// driven by prediction 69, and collects objectName results in source order.
				if (_la == 48) {
					{
					State = 1009;
					Match(48);
					State = 1010;
					Match(핢픴);
					State = 1011;
					_localctx.firstUnique = objectName();
					_localctx.result.UniquenessValues.Add(_localctx.firstUnique.result);
					State = 1019;
					_errHandler.Sync(this);
					_alt = Interpreter.AdaptivePredict(_input, 69, _ctx);
					while (_alt != 1 && _alt != 0) {
						if (_alt == 2) {
							{
							State = 1013;
							Match(핢핹);
							State = 1014;
							_localctx.nextUnique = objectName();
							_localctx.result.UniquenessValues.Add(_localctx.nextUnique.result);
							}
						}
						State = 1021;
						_errHandler.Sync(this);
						_alt = Interpreter.AdaptivePredict(_input, 69, _ctx);
					}
					State = 1022;
					Match(핢픾);
					}
				}

				State = 1038;
				_errHandler.Sync(this);
				// Prediction 72 decides whether the default-value clause is present. Inside it,
				// prediction 71 picks bitsValue (1) or objectName (2). Any other prediction sets
				// neither DefaultValueBits nor DefaultValue, but the closing delimiter is still
				// required.
				if (Interpreter.AdaptivePredict(_input, 72, _ctx) == 1) {
					{
					State = 1026;
					Match(92);
					State = 1027;
					Match(핢픴);
					State = 1034;
					_errHandler.Sync(this);
					_alt = Interpreter.AdaptivePredict(_input, 71, _ctx);
					switch (_alt)
					{
					case 1:
						{
						State = 1028;
						_localctx.defaultBits = bitsValue();
						_localctx.result.DefaultValueBits = _localctx.defaultBits.result;
						}
						break;
					case 2:
						{
						State = 1031;
						_localctx.defaultValue = objectName();
						_localctx.result.DefaultValue = _localctx.defaultValue.result;
						}
						break;
					}
					State = 1036;
					Match(핢픾);
					}
				}

				}
			}
			catch (RecognitionException re)
			{
				// The exception is stored on the context, reported, and recovered from. The
				// context is still returned, so a caller can detect the failure because exception
				// is non-null.
				_localctx.exception = re;
				_errHandler.ReportError(this, re);
				_errHandler.Recover(this, re);
			}
			finally
			{
			    // ExitRule is in finally, so the rule stack is unwound on success, after recovery,
			    // and when any other exception, such as a SemanticException from a helper rule,
			    // leaves the method.
			    ExitRule();
			}
			return _localctx;
		}

		/// <summary>
		/// Matches one token and maps its text to an Access value by comparing it, in order, with
		/// the Texts values. The first equal one wins, so text equal to Texts.ReadWrite() gives
		/// Access.ReadWrite.
		/// </summary>
		[RuleVersion(0)]
		public AccessContext access()
		{
			AccessContext _localctx = new AccessContext(_ctx, State);
			EnterRule(_localctx, 98, 49);
			try
			{
				EnterOuterAlt(_localctx, 1);
				{
				State = 1040;
				_localctx.name = Match(핢햒);
				if ((_localctx.name != null ? _localctx.name.Text : null) == Texts.ReadOnly()) {
						_localctx.result = Lextm.SharpSnmpPro.Mib.Access.ReadOnly;
					} else if ((_localctx.name != null ? _localctx.name.Text : null) == Texts.ReadWrite()) {
						_localctx.result = Lextm.SharpSnmpPro.Mib.Access.ReadWrite;
					} else if ((_localctx.name != null ? _localctx.name.Text : null) == Texts.WriteOnly()) {
						_localctx.result = Lextm.SharpSnmpPro.Mib.Access.WriteOnly;
					} else if ((_localctx.name != null ? _localctx.name.Text : null) == Texts.ReadCreate()) {
						_localctx.result = Lextm.SharpSnmpPro.Mib.Access.ReadCreate;
					} else if ((_localctx.name != null ? _localctx.name.Text : null) == Texts.NotAccessible()) {
						_localctx.result = Lextm.SharpSnmpPro.Mib.Access.NotAccessible;
					} else if ((_localctx.name != null ? _localctx.name.Text : null) == Texts.AccessibleForNotify()) {
						_localctx.result = Lextm.SharpSnmpPro.Mib.Access.AccessibleForNotify;
					} else {
						// Text that matches none of the six values throws a SemanticException that
						// carries the offending token and the Texts.InvalidAccess() message.
						throw new Lextm.SharpSnmpPro.Mib.SemanticException(_localctx.name, Texts.InvalidAccess());
					}
				}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				_errHandler.ReportError(this, re);
				_errHandler.Recover(this, re);
			}
			finally
			{
			    ExitRule();
			}
			return _localctx;
		}

		/// <summary>
		/// Follows the same matching pattern as access, but maps the token text to one of four
		/// PibAccess values. Any other text throws a SemanticException with
		/// Texts.InvalidPibAccess().
		/// </summary>
		[RuleVersion(0)]
		public PibAccessContext pibAccess()
		{
			PibAccessContext _localctx = new PibAccessContext(_ctx, State);
			EnterRule(_localctx, 100, 50);
			try
			{
				EnterOuterAlt(_localctx, 1);
				{
				State = 1043;
				_localctx.name = Match(핢햒);
				if ((_localctx.name != null ? _localctx.name.Text : null) == Texts.Install()) {
						_localctx.result = Lextm.SharpSnmpPro.Mib.PibAccess.Install;
					} else if ((_localctx.name != null ? _localctx.name.Text : null) == Texts.Notify()) {
						_localctx.result = Lextm.SharpSnmpPro.Mib.PibAccess.Notify;
					} else if ((_localctx.name != null ? _localctx.name.Text : null) == Texts.InstallNotify()) {
						_localctx.result = Lextm.SharpSnmpPro.Mib.PibAccess.InstallNotify;
					} else if ((_localctx.name != null ? _localctx.name.Text : null) == Texts.ReportOnly()) {
						_localctx.result = Lextm.SharpSnmpPro.Mib.PibAccess.ReportOnly;
					} else {
						throw new Lextm.SharpSnmpPro.Mib.SemanticException(_localctx.name, Texts.InvalidPibAccess());
					}
				}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				_errHandler.ReportError(this, re);
				_errHandler.Recover(this, re);
			}
			finally
			{
			    ExitRule();
			}
			return _localctx;
		}

		/// <summary>
		/// Follows the same pattern again, mapping the token text to one of five EntityStatus
		/// values. Unknown text throws a SemanticException with Texts.InvalidStatus().
		/// </summary>
		[RuleVersion(0)]
		public StatusContext status()
		{
			StatusContext _localctx = new StatusContext(_ctx, State);
			EnterRule(_localctx, 102, 51);
			try
			{
				EnterOuterAlt(_localctx, 1);
				{
				State = 1046;
				_localctx.name = Match(핢햒);
				if ((_localctx.name != null ? _localctx.name.Text : null) == Texts.Mandatory()) {
						_localctx.result = Lextm.SharpSnmpPro.Mib.EntityStatus.Mandatory;
					} else if ((_localctx.name != null ? _localctx.name.Text : null) == Texts.Optional()) {
						_localctx.result = Lextm.SharpSnmpPro.Mib.EntityStatus.Optional;
					} else if ((_localctx.name != null ? _localctx.name.Text : null) == Texts.Obsolete()) {
						_localctx.result = Lextm.SharpSnmpPro.Mib.EntityStatus.Obsolete;
					} else if ((_localctx.name != null ? _localctx.name.Text : null) == Texts.Current()) {
						_localctx.result = Lextm.SharpSnmpPro.Mib.EntityStatus.Current;
					} else if ((_localctx.name != null ? _localctx.name.Text : null) == Texts.Deprecated()) {
						_localctx.result = Lextm.SharpSnmpPro.Mib.EntityStatus.Deprecated;
					} else {
						throw new Lextm.SharpSnmpPro.Mib.SemanticException(_localctx.name, Texts.InvalidStatus());
					}
				}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				_errHandler.ReportError(this, re);
				_errHandler.Recover(this, re);
			}
			finally
			{
			    ExitRule();
			}
			return _localctx;
		}

		/// <summary>
		/// Builds a fresh list that holds one required Index, then one more for each
		/// separator-and-index pair while prediction 73 returns 2. The list is ordered as in the
		/// source, and the whole group must end with the closing delimiter.
		/// </summary>
		[RuleVersion(0)]
		public IndexListContext indexList()
		{
			IndexListContext _localctx = new IndexListContext(_ctx, State);
			EnterRule(_localctx, 104, 52);
			int _alt;
			try
			{
				EnterOuterAlt(_localctx, 1);
				{
				_localctx.result = new List<Lextm.SharpSnmpPro.Mib.Index>();
				State = 1050;
				Match(핢픴);
				State = 1051;
				_localctx.first = index();
				_localctx.result.Add(_localctx.first.result);
				State = 1059;
				_errHandler.Sync(this);
				_alt = Interpreter.AdaptivePredict(_input, 73, _ctx);
				while (_alt != 1 && _alt != 0) {
					if (_alt == 2) {
						{
						State = 1053;
						Match(핢핹);
						State = 1054;
						_localctx.next = index();
						_localctx.result.Add(_localctx.next.result);
						}
					}
					State = 1061;
					_errHandler.Sync(this);
					_alt = Interpreter.AdaptivePredict(_input, 73, _ctx);
				}
				State = 1062;
				Match(핢픾);
				}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				_errHandler.ReportError(this, re);
				_errHandler.Recover(this, re);
			}
			finally
			{
			    ExitRule();
			}
			return _localctx;
		}

		[RuleVersion(0)]
		public IndexContext index()
		{
			IndexContext _localctx = new IndexContext(_ctx, State);
			EnterRule(_localctx, 106, 53);
			try
			{
				EnterOuterAlt(_localctx, 1);
				{
				// Implied is set to true only when token 111 comes before the name. Otherwise it
				// keeps the value given by the Index constructor.
				_localctx.result = new Lextm.SharpSnmpPro.Mib.Index();
				State = 1067;
				_errHandler.Sync(this);
				if (_input.La(1) == 111) {
					{
					State = 1065;
					Match(111);
					_localctx.result.Implied = true;
					}
				}

				State = 1069;
				_localctx.name = objectName();
				// The name is passed in through SetName rather than assigned directly.
				_localctx.result.SetName(_localctx.name.result);
				}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				_errHandler.ReportError(this, re);
				_errHandler.Recover(this, re);
			}
			finally
			{
			    ExitRule();
			}
			return _localctx;
		}

		/// <summary>
		/// Reads one objectName between the delimiter tokens and returns just the name.
		/// objectTypeMacro is what wraps it in an Augments object.
		/// </summary>
		[RuleVersion(0)]
		public AugmentsContext augments()
		{
			AugmentsContext _localctx = new AugmentsContext(_ctx, State);
			EnterRule(_localctx, 108, 54);
			try
			{
				EnterOuterAlt(_localctx, 1);
				{
				State = 1072;
				Match(핢픴);
				State = 1073;
				_localctx.name = objectName();
				State = 1074;
				Match(핢픾);
				_localctx.result = _localctx.name.result;
				}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				_errHandler.ReportError(this, re);
				_errHandler.Recover(this, re);
			}
			finally
			{
			    ExitRule();
			}
			return _localctx;
		}

		/// <summary>
		/// Uses the same list pattern as indexList, but its items are namedBit results and its loop
		/// is driven by prediction 75.
		/// </summary>
		[RuleVersion(0)]
		public NamedBitsContext namedBits()
		{
			NamedBitsContext _localctx = new NamedBitsContext(_ctx, State);
			EnterRule(_localctx, 110, 55);
			int _alt;
			try
			{
				EnterOuterAlt(_localctx, 1);
				{
				_localctx.result = new List<Lextm.SharpSnmpPro.Mib.NamedBit>();
				State = 1078;
				Match(핢픴);
				State = 1079;
				_localctx.first = namedBit();
				_localctx.result.Add(_localctx.first.result);
				State = 1087;
				_errHandler.Sync(this);
				_alt = Interpreter.AdaptivePredict(_input, 75, _ctx);
				while (_alt != 1 && _alt != 0) {
					if (_alt == 2) {
						{
						State = 1081;
						Match(핢핹);
						State = 1082;
						_localctx.next = namedBit();
						_localctx.result.Add(_localctx.next.result);
						}
					}
					State = 1089;
					_errHandler.Sync(this);
					_alt = Interpreter.AdaptivePredict(_input, 75, _ctx);
				}
				State = 1090;
				Match(핢픾);
				}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				_errHandler.ReportError(this, re);
				_errHandler.Recover(this, re);
			}
			finally
			{
			    ExitRule();
			}
			return _localctx;
		}

		/// <summary>
		/// Collects the text of each name token into a new string list. CheckIdentifier runs after
		/// each Add, so the name is already in the list when it is checked.
		/// </summary>
		[RuleVersion(0)]
		public BitsValueContext bitsValue()
		{
			BitsValueContext _localctx = new BitsValueContext(_ctx, State);
			EnterRule(_localctx, 112, 56);
			int _alt;
			try
			{
				EnterOuterAlt(_localctx, 1);
				{
				_localctx.result = new List<string>();
				State = 1093;
				Match(핢픴);
				State = 1094;
				_localctx.first = Match(핢햒);
				_localctx.result.Add(_localctx.first != null ? _localctx.first.Text : null);
				CheckIdentifier(_localctx.first);
				State = 1101;
				_errHandler.Sync(this);
				_alt = Interpreter.AdaptivePredict(_input, 76, _ctx);
				while (_alt != 1 && _alt != 0) {
					if (_alt == 2) {
						{
						State = 1096;
						Match(핢핹);
						State = 1097;
						_localctx.next = Match(핢햒);
						_localctx.result.Add(_localctx.next != null ? _localctx.next.Text : null);
						CheckIdentifier(_localctx.next);
						}
					}
					State = 1103;
					_errHandler.Sync(this);
					_alt = Interpreter.AdaptivePredict(_input, 76, _ctx);
				}
				State = 1104;
				Match(핢픾);
				}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				_errHandler.ReportError(this, re);
				_errHandler.Recover(this, re);
			}
			finally
			{
			    ExitRule();
			}
			return _localctx;
		}

		/// <summary>
		/// Reads a single namedBit and uses that bit's result as the install error, so install
		/// errors share the namedBit syntax.
		/// </summary>
		[RuleVersion(0)]
		public InstallErrorContext installError()
		{
			InstallErrorContext _localctx = new InstallErrorContext(_ctx, State);
			EnterRule(_localctx, 하햗, 57);
			try
			{
				EnterOuterAlt(_localctx, 1);
				{
				State = 1106;
				_localctx.bit = namedBit();
				_localctx.result = _localctx.bit.result;
				}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				_errHandler.ReportError(this, re);
				_errHandler.Recover(this, re);
			}
			finally
			{
			    ExitRule();
			}
			return _localctx;
		}
	}
}
