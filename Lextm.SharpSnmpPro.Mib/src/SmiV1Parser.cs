/*
 * Parses SMI v1 MIB text into model objects from Lextm.SharpSnmpPro.Mib: built-in values, built-in
 * types, BITS values, selection values and constructed types such as SEQUENCE, SET and tagged
 * types. Each rule method creates its context from the parent _ctx and the current State, calls
 * EnterRule, then either matches tokens or calls sub-rules and stores the model object it builds
 * in the context's result, name or value field. Where alternatives are chosen, the choice is made
 * either by Interpreter.AdaptivePredict with a decision number or by a one-token lookahead through
 * TokenStream.La(1). Every rule catches RecognitionException, records it on the context, reports
 * it and recovers, and always calls ExitRule in finally. Because of this, a returned context can
 * carry a partly built or unset model object.
 */
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using Lextm.SharpSnmpPro.Mib;
using DFA = Antlr4.Runtime.Dfa.DFA;

public partial class SmiV1Parser : Parser
{
	/// <summary>
	/// Picks one of 16 alternatives with prediction decision 25. Keyword alternatives create fixed
	/// value objects. Identifier alternatives wrap the token text. Sub-rule alternatives pass on
	/// the value their own context built.
	/// </summary>
	[RuleVersion(0)]
	public BuiltinValueContext builtinValue() {
		BuiltinValueContext _localctx = new BuiltinValueContext(_ctx, State);
		// Arguments are the ATN state (36) and the rule index (18). Both must agree with the
		// parser's serialized ATN, or prediction and error messages refer to the wrong rule.
		EnterRule(_localctx, 36, 18);
		try {
			State = 531;
			// Sync lets the error strategy resynchronize before the decision, so stray tokens can
			// be reported or skipped ahead of AdaptivePredict.
			ErrorHandler.Sync(this);
			// AdaptivePredict can look past the first token when several alternatives begin alike.
			// When no alternative fits, it throws rather than returning a case number, so control
			// reaches the catch block with result unset.
			switch ( Interpreter.AdaptivePredict(TokenStream,25,_ctx) ) {
			case 1:
				EnterOuterAlt(_localctx, 1);
				{
				State = 489; Match(핢하);
				_localctx.result =  new TrueValue();
				}
				break;
			case 2:
				EnterOuterAlt(_localctx, 2);
				{
				State = 491; Match(103);
				_localctx.result =  new FalseValue();
				}
				break;
			case 3:
				EnterOuterAlt(_localctx, 3);
				{
				State = 493; Match(하픯);
				_localctx.result =  new NullValue();
				}
				break;
			case 4:
				EnterOuterAlt(_localctx, 4);
				{
				State = 495;
				// The matched identifier's text becomes a TextValue. The null check yields a
				// TextValue holding null instead of throwing when no token was captured.
				_localctx._identifierToken = Match(핢픩);
				_localctx.result =  new TextValue((_localctx._identifierToken!=null?_localctx._identifierToken.Text:null));
				}
				break;
			case 5:
				EnterOuterAlt(_localctx, 5);
				{
				State = 497;
				_localctx._integerValueContext = integerValue();
				_localctx.result =  _localctx._integerValueContext.value;
				}
				break;
			case 6:
				EnterOuterAlt(_localctx, 6);
				{
				State = 500;
				_localctx._realValueContext = realValue();
				_localctx.result =  _localctx._realValueContext.value;
				}
				break;
			case 7:
				EnterOuterAlt(_localctx, 7);
				{
				State = 503;
				_localctx._hexStringValueContext = hexStringValue();
				_localctx.result =  _localctx._hexStringValueContext.value;
				}
				break;
			case 8:
				EnterOuterAlt(_localctx, 8);
				{
				State = 506;
				_localctx._binaryStringValueContext = binaryStringValue();
				_localctx.result =  _localctx._binaryStringValueContext.value;
				}
				break;
			case 9:
				EnterOuterAlt(_localctx, 9);
				{
				State = 509;
				_localctx._characterStringValueContext = characterStringValue();
				_localctx.result =  _localctx._characterStringValueContext.value;
				}
				break;
			case 10:
				EnterOuterAlt(_localctx, 10);
				{
				State = 512;
				_localctx._objectIdentifierValueContext = objectIdentifierValue();
				_localctx.result =  _localctx._objectIdentifierValueContext.value;
				}
				break;
			case 11:
				EnterOuterAlt(_localctx, 11);
				{
				State = 515;
				_localctx._namedBitsValueContext = namedBitsValue();
				_localctx.result =  _localctx._namedBitsValueContext.value;
				}
				break;
			case 12:
				EnterOuterAlt(_localctx, 12);
				{
				State = 518;
				_localctx._sequenceValueContext = sequenceValue();
				_localctx.result =  _localctx._sequenceValueContext.value;
				}
				break;
			case 13:
				EnterOuterAlt(_localctx, 13);
				{
				State = 521;
				_localctx._choiceValueContext = choiceValue();
				_localctx.result =  _localctx._choiceValueContext.value;
				}
				break;
			case 14:
				EnterOuterAlt(_localctx, 14);
				{
				State = 524;
				Match(하핐);
				_localctx.result =  new PlusInfinityValue();
				}
				break;
			case 15:
				EnterOuterAlt(_localctx, 15);
				{
				State = 526;
				Match(하햡);
				_localctx.result =  new MinusInfinityValue();
				}
				break;
			case 16:
				EnterOuterAlt(_localctx, 16);
				{
				State = 528;
				_localctx._otherValueContext = otherValue();
				// Rather than building a model object, this keeps the source text of every token
				// from the sub-rule's Start to its Stop token as a TextValue. Whatever otherValue
				// accepted is preserved word for word.
				_localctx.result =  new TextValue(_localctx._otherValueContext != null ? TokenStream.GetText(_localctx._otherValueContext.Start, _localctx._otherValueContext.Stop) : null);
				}
				break;
			}
		}
		catch (RecognitionException re) {
			// The exception stays on the context and the context is still returned, so callers
			// reading result must allow for an alternative that did not finish.
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	/// <summary>
	/// Picks one of 18 alternatives with decision 26. Sub-rule alternatives copy their context's
	/// name. Keyword-only alternatives (tokens 81, 102, 하픯, 하핎, 22) construct the type object
	/// directly.
	/// </summary>
	[RuleVersion(0)]
	public BuiltinTypeContext builtinType() {
		BuiltinTypeContext _localctx = new BuiltinTypeContext(_ctx, State);
		EnterRule(_localctx, 38, 19);
		try {
			State = 584;
			ErrorHandler.Sync(this);
			// Prediction is needed here because some alternatives share a first token.
			// sequenceType and sequenceOfType both begin with 하햁, and setType and setOfType both
			// begin with 하햋, so one-token lookahead cannot tell them apart.
			switch ( Interpreter.AdaptivePredict(TokenStream,26,_ctx) ) {
			case 1:
				EnterOuterAlt(_localctx, 1);
				{
				State = 533;
				_localctx._anyTypeContext = anyType();
				_localctx.result =  _localctx._anyTypeContext.name;
				}
				break;
			case 2:
				EnterOuterAlt(_localctx, 2);
				{
				State = 536;
				_localctx._bitStringTypeContext = bitStringType();
				_localctx.result =  _localctx._bitStringTypeContext.name;
				}
				break;
			case 3:
				EnterOuterAlt(_localctx, 3);
				{
				State = 539;
				Match(81);
				_localctx.result =  new BooleanType();
				}
				break;
			case 4:
				EnterOuterAlt(_localctx, 4);
				{
				State = 541;
				_localctx._characterStringTypeContext = characterStringType();
				_localctx.result =  _localctx._characterStringTypeContext.name;
				}
				break;
			case 5:
				EnterOuterAlt(_localctx, 5);
				{
				State = 544;
				_localctx._choiceTypeContext = choiceType();
				_localctx.result =  _localctx._choiceTypeContext.name;
				}
				break;
			case 6:
				EnterOuterAlt(_localctx, 6);
				{
				State = 547;
				_localctx._embeddedTypeContext = embeddedType();
				_localctx.result =  _localctx._embeddedTypeContext.name;
				}
				break;
			case 7:
				EnterOuterAlt(_localctx, 7);
				{
				State = 552;
				_localctx._enumTypeContext = enumType();
				_localctx.result =  _localctx._enumTypeContext.name;
				}
				break;
			case 8:
				EnterOuterAlt(_localctx, 8);
				{
				State = 555;
				Match(102);
				_localctx.result =  new ExternalType();
				}
				break;
			case 9:
				EnterOuterAlt(_localctx, 9);
				{
				State = 557;
				_localctx._integerTypeContext = integerType();
				_localctx.result =  _localctx._integerTypeContext.name;
				}
				break;
			case 10:
				EnterOuterAlt(_localctx, 10);
				{
				State = 560;
				Match(하픯);
				_localctx.result =  new NullType();
				}
				break;
			case 11:
				EnterOuterAlt(_localctx, 11);
				{
				State = 562;
				_localctx._objectIdentifierTypeContext = objectIdentifierType();
				_localctx.result =  _localctx._objectIdentifierTypeContext.name;
				}
				break;
			case 12:
				EnterOuterAlt(_localctx, 12);
				{
				State = 565;
				_localctx._octetStringTypeContext = octetStringType();
				_localctx.result =  _localctx._octetStringTypeContext.name;
				}
				break;
			case 13:
				EnterOuterAlt(_localctx, 13);
				{
				State = 568;
				Match(하핎);
				_localctx.result =  new RealType();
				}
				break;
			case 14:
				EnterOuterAlt(_localctx, 14);
				{
				State = 570;
				Match(22);
				_localctx.result =  new RelativeOidType();
				}
				break;
			case 15:
				EnterOuterAlt(_localctx, 15);
				{
				State = 572;
				_localctx._sequenceTypeContext = sequenceType();
				_localctx.result =  _localctx._sequenceTypeContext.name;
				}
				break;
			case 16:
				EnterOuterAlt(_localctx, 16);
				{
				State = 575;
				_localctx._sequenceOfTypeContext = sequenceOfType();
				_localctx.result =  _localctx._sequenceOfTypeContext.name;
				}
				break;
			case 17:
				EnterOuterAlt(_localctx, 17);
				{
				State = 578;
				_localctx._setTypeContext = setType();
				_localctx.result =  _localctx._setTypeContext.name;
				}
				break;
			case 18:
				EnterOuterAlt(_localctx, 18);
				{
				State = 581;
				_localctx._setOfTypeContext = setOfType();
				_localctx.result =  _localctx._setOfTypeContext.name;
				}
				break;
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public UnknownAssignmentContext unknownAssignment() {
		UnknownAssignmentContext _localctx = new UnknownAssignmentContext(_ctx, State);
		EnterRule(_localctx, 40, 20);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			// The UnknownType is created before anything is matched so that the optional module
			// prefix below can set ModuleName on the same object.
			_localctx.name =  new UnknownType();
			State = 590;
			ErrorHandler.Sync(this);
			// The module prefix and the type name both start with a 핢햒 token. Decision 27
			// therefore has to look ahead for the following 핢픪 to decide whether the first
			// identifier is a module name.
			if ( Interpreter.AdaptivePredict(TokenStream,27,_ctx) == 1 ) {
				{
				State = 587;
				_localctx._moduleToken = Match(핢햒);
				_localctx.name.ModuleName = (_localctx._moduleToken!=null?_localctx._moduleToken.Text:null);
				RecordModuleToken(_localctx._moduleToken);
				State = 589; Match(핢픪);
				}
			}
			State = 592; _localctx._lowercaseIdentifierToken = Match(핢햒);
			// Name, line and column all come from the second (or only) 핢햒 token, so position
			// information points at the type name rather than the module prefix.
			_localctx.name.Name = (_localctx._lowercaseIdentifierToken != null ? _localctx._lowercaseIdentifierToken.Text : null);_localctx.name.Line = _localctx._lowercaseIdentifierToken.Line;_localctx.name.CharPositionInLine = _localctx._lowercaseIdentifierToken.Column;
			State = 597;
			ErrorHandler.Sync(this);
			_la = TokenStream.La(1);
			// The bit list is optional. It is parsed only when the next token is 핢픴, and otherwise
			// NamedBits is left as the fresh UnknownType set it.
			if (_la==핢픴) {
				{
				State = 594; _localctx._bitValueContext = bitValue();
				_localctx.name.NamedBits = _localctx._bitValueContext.bits;
				}
			}

			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public BitsValueContext bitsValue() {
		BitsValueContext _localctx = new BitsValueContext(_ctx, State);
		EnterRule(_localctx, 42, 21);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			// Token 79 is required. NamedBits is filled only when a 핢픴 token follows, the same
			// optional tail that unknownAssignment uses.
			_localctx.name =  new BitsType();
			State = 600;
			Match(79);
			State = 604;
			ErrorHandler.Sync(this);
			_la = TokenStream.La(1);
			if (_la==핢픴) {
				{
				State = 601; _localctx._bitValueContext = bitValue();
				_localctx.name.NamedBits = _localctx._bitValueContext.bits;
				}
			}

			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public GenericValueContext genericValue() {
		GenericValueContext _localctx = new GenericValueContext(_ctx, State);
		EnterRule(_localctx, 44, 22);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			// The sequence is identifier, 핢햍, then a type. It builds a SelectionType from the
			// identifier text and the parsed type, and passes the identifier token to RecordToken.
			State = 606; _localctx._lowercaseIdentifierToken = Match(핢햒);
			State = 607; Match(핢햍);
			State = 608; _localctx._unknownTypeContext = unknownType();
			_localctx.value =  new SelectionType((_localctx._lowercaseIdentifierToken!=null?_localctx._lowercaseIdentifierToken.Text:null), _localctx._unknownTypeContext.name);RecordToken(_localctx._lowercaseIdentifierToken);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public AnyTypeContext anyType() {
		AnyTypeContext _localctx = new AnyTypeContext(_ctx, State);
		EnterRule(_localctx, 46, 23);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			// After the required token 72, an optional clause starting with token 90 must continue
			// with token 82 and an identifier. Only that identifier sets DefinedById; without the
			// clause, DefinedById is not assigned here.
			_localctx.name = new AnyType();
			State = 612; Match(72);
			State = 617;
			ErrorHandler.Sync(this);
			_la = TokenStream.La(1);
			if (_la==90) {
				{
				State = 613; Match(90);
				State = 614; Match(82);
				State = 615; _localctx._lowercaseIdentifierToken = Match(핢햒);
				_localctx.name.DefinedById = (_localctx._lowercaseIdentifierToken != null ? _localctx._lowercaseIdentifierToken.Text : null);RecordToken(_localctx._lowercaseIdentifierToken);
				}
			}

			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public BitStringTypeContext bitStringType() {
		BitStringTypeContext _localctx = new BitStringTypeContext(_ctx, State);
		EnterRule(_localctx, 48, 24);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			// Tokens 78 and 핢핓 are required. A named-number list is parsed only when 핢픴 follows,
			// so a bare bit string leaves NamedNumberList unset.
			_localctx.name = new BitStringType();
			State = 620; Match(78);
			State = 621; Match(핢핓);
			State = 625;
			ErrorHandler.Sync(this);
			_la = TokenStream.La(1);
			if (_la==핢픴) {
				{
				State = 622; _localctx._namedNumberListContext = namedNumberList();
				_localctx.name.NamedNumberList = _localctx._namedNumberListContext.list;
				}
			}

			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public CharacterStringTypeContext characterStringType() {
		CharacterStringTypeContext _localctx = new CharacterStringTypeContext(_ctx, State);
		EnterRule(_localctx, 50, 25);
		try {
			EnterOuterAlt(_localctx, 1);
			_localctx.name = new CharacterStringType();
			State = 633;
			ErrorHandler.Sync(this);
			// The two alternatives differ by their first token, so a switch on La(1) replaces
			// prediction. Token 83 must be followed by 핢핓 and sets no CharacterSet. Any of the 15
			// listed tokens goes to characterSet, whose type fills CharacterSet.
			switch (TokenStream.La(1)) {
			case 83:
				{
				State = 628; Match(83);
				State = 629; Match(핢핓);
				}
				break;
			case 80:
			case 105:
			case 106:
			case 107:
			case 108:
			case 117:
			case 124:
			case 138:
			case 148:
			case 149:
			case 155:
			case 156:
			case 157:
			case 158:
			case 159:
				{
				State = 630;
				_localctx._characterSetContext = characterSet();
				_localctx.name.CharacterSet = _localctx._characterSetContext.type;
				}
				break;
			default:
				// Any other lookahead token is a syntax error. It is caught below, so the context
				// still comes back with a CharacterStringType whose CharacterSet is unset.
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public ChoiceTypeContext choiceType() {
		ChoiceTypeContext _localctx = new ChoiceTypeContext(_ctx, State);
		EnterRule(_localctx, 52, 26);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			// Unlike sequenceType and setType, the component list here is required between 핢픴 and
			// 핢픾. The ChoiceType is built only after the closing token matches, so on error name
			// stays unset.
			State = 635; Match(84);
			State = 636; Match(핢픴);
			State = 637; _localctx._compoundNamedTypeReturn = compoundNamedType();
			State = 638; Match(핢픾);
			_localctx.name = new ChoiceType(_localctx._compoundNamedTypeReturn.list);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public EmbeddedTypeContext embeddedType() {
		EmbeddedTypeContext _localctx = new EmbeddedTypeContext(_ctx, State);
		EnterRule(_localctx, 54, 27);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			// The EmbeddedType is created before its two tokens are matched, so it is present even
			// when matching fails.
			_localctx.name = new EmbeddedType();
			State = 642; Match(93);
			State = 643; Match(하픷);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public EnumTypeContext enumType() {
		EnumTypeContext _localctx = new EnumTypeContext(_ctx, State);
		EnterRule(_localctx, 56, 28);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			// The EnumType needs the finished list for its constructor, so it is created only
			// after namedNumberList returns.
			State = 645; Match(95);
			State = 646; _localctx._namedNumberListContext = namedNumberList();
			_localctx.name = new EnumType(_localctx._namedNumberListContext.list);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public IntegerTypeContext integerType() {
		IntegerTypeContext _localctx = new IntegerTypeContext(_ctx, State);
		EnterRule(_localctx, 58, 29);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			// Same optional named-number tail as bitStringType, here after the single token 하햖.
			_localctx.name = new IntegerType();
			State = 650; Match(하햖);
			State = 654;
			ErrorHandler.Sync(this);
			_la = TokenStream.La(1);
			if (_la==핢픴) {
				{
				State = 651; _localctx._namedNumberListContext = namedNumberList();
				_localctx.name.NamedNumberList = _localctx._namedNumberListContext.list;
				}
			}

			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public ObjectIdentifierTypeContext objectIdentifierType() {
		ObjectIdentifierTypeContext _localctx = new ObjectIdentifierTypeContext(_ctx, State);
		EnterRule(_localctx, 60, 30);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			// The object created is an ObjectIdentifierMacro, not a type named after this rule.
			// Tokens 하픽 and 109 must follow.
			_localctx.name = new ObjectIdentifierMacro();
			State = 657; Match(하픽);
			State = 658; Match(109);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public OctetStringTypeContext octetStringType() {
		OctetStringTypeContext _localctx = new OctetStringTypeContext(_ctx, State);
		EnterRule(_localctx, 62, 31);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			// An OctetStringType is produced for the token pair 하햛 and 핢핓, with no further content
			// parsed here.
			_localctx.name = new OctetStringType();
			State = 661; Match(하햛);
			State = 662; Match(핢핓);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public SequenceTypeContext sequenceType() {
		SequenceTypeContext _localctx = new SequenceTypeContext(_ctx, State);
		EnterRule(_localctx, 64, 32);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			_localctx.name = new SequenceType();
			State = 665; Match(하햁);
			State = 666; Match(핢픴);
			State = 670;
			ErrorHandler.Sync(this);
			_la = TokenStream.La(1);
			// Components are parsed only when the next token is 86 or 핢햒. An empty body between 핢픴
			// and 핢픾 is accepted and leaves ElementTypeList unset.
			if (_la==86 || _la==핢햒) {
				{
				State = 667; _localctx._compoundNamedTypeReturn = compoundNamedType();
				_localctx.name.ElementTypeList = _localctx._compoundNamedTypeReturn.list;
				}
			}

			State = 672; Match(핢픾);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public SequenceOfTypeContext sequenceOfType() {
		SequenceOfTypeContext _localctx = new SequenceOfTypeContext(_ctx, State);
		EnterRule(_localctx, 66, 33);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			_localctx.name = new SequenceOfType();
			State = 675; Match(하햁);
			State = 682;
			ErrorHandler.Sync(this);
			_la = TokenStream.La(1);
			// The constraint part is optional and introduced by 핢핺. When present, the full run 핢핺,
			// 하핷, compositionConstraint, 핢픮 is required. It is followed in every case by 하핛 and
			// the element type, which fills BaseType.
			if (_la==핢핺) {
				{
				State = 676; Match(핢핺);
				State = 677; Match(하핷);
				State = 678; _localctx._compositionConstraintContext = compositionConstraint();
				_localctx.name.Constraint = _localctx._compositionConstraintContext.constraint;
				State = 680; Match(핢픮);
				}
			}

			State = 684; Match(하핛);
			State = 685; _localctx._unknownTypeContext = unknownType();
			_localctx.name.BaseType = _localctx._unknownTypeContext.name;
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public SetTypeContext setType() {
		SetTypeContext _localctx = new SetTypeContext(_ctx, State);
		EnterRule(_localctx, 68, 34);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			_localctx.name = new SetType();
			State = 689; Match(하햋);
			State = 690; Match(핢픴);
			State = 694;
			ErrorHandler.Sync(this);
			_la = TokenStream.La(1);
			// Same optional body rule as sequenceType: components only when the next token is 86
			// or 핢햒. Only the leading token 하햋 differs.
			if (_la==86 || _la==핢햒) {
				{
				State = 691; _localctx._compoundNamedTypeReturn = compoundNamedType();
				_localctx.name.ElementTypeList = _localctx._compoundNamedTypeReturn.list;
				}
			}

			State = 696; Match(핢픾);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public SetOfTypeContext setOfType() {
		SetOfTypeContext _localctx = new SetOfTypeContext(_ctx, State);
		EnterRule(_localctx, 70, 35);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			_localctx.name = new SetOfType();
			State = 699; Match(하햋);
			State = 704;
			ErrorHandler.Sync(this);
			_la = TokenStream.La(1);
			// Unlike sequenceOfType, the constraint here starts directly with 하핷 and has no
			// surrounding tokens. The element type goes to Subtype, not BaseType.
			if (_la==하핷) {
				{
				State = 700; Match(하핷);
				State = 701; _localctx._compositionConstraintContext = compositionConstraint();
				_localctx.name.Constraint = _localctx._compositionConstraintContext.constraint;
				}
			}

			State = 706; Match(하핛);
			State = 707; _localctx._unknownTypeContext = unknownType();
			_localctx.name.Subtype = _localctx._unknownTypeContext.name;
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public TaggedTypeContext taggedType() {
		TaggedTypeContext _localctx = new TaggedTypeContext(_ctx, State);
		EnterRule(_localctx, 72, 36);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			_localctx.name = new TaggedType();
			State = 711; _localctx._classContext = tagClass();
			// The tag class is required and is parsed first. Its tag is copied to the TaggedType
			// before the optional default and the required inner type are read.
			_localctx.name.Tag = _localctx._classContext.tag;
			State = 716;
			ErrorHandler.Sync(this);
			_la = TokenStream.La(1);
			// A bit-set test for whether _la is 75, 99 or 110. The mask check keeps _la - 75
			// within 0..63 so the shift is valid, and any _la below 75 fails it. For example, 99
			// gives 24, whose bit is set, so tagDefault runs. 140 gives 65, which is out of range,
			// so it is skipped.
			if ((((_la - 75) & ~0x3f) == 0 && ((1L << (_la - 75)) & ((1L << (75 - 75)) | (1L << (99 - 75)) | (1L << (110 - 75)))) != 0)) {
				{
				State = 713; _localctx._tagDefaultContext = tagDefault();
				_localctx.name.TagDefault = _localctx._tagDefaultContext.behaviour;
				}
			}

			// implicitTag is always parsed. Its definition becomes Subtype, whether or not a tag
			// default was present.
			State = 718; _localctx._implicitTagReturn = implicitTag();
			_localctx.name.Subtype = _localctx._implicitTagReturn.definition;
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

}
