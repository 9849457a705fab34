/*
 * Parses value-notation fragments from a token stream into result objects. Each rule method
 * creates its context with EnterRule, matches tokens or calls other rule methods, and fills the
 * context's result field as it goes, so callers read child.result right after each call returns.
 * Rules nest: sequenceValue calls namedValue, which calls value, and builtinValue picks among
 * idListValue, charDefinitionListValue and tupleOrQuadValue, which in turn picks
 * numberNumberDefinition or quadTupleValue. Choices use one token of lookahead (TokenStream.LA(1))
 * or, where one token is not enough, the interpreter's AdaptivePredict. Every method shares one
 * error path: a RecognitionException is stored on the context, reported and recovered from, and
 * ExitRule runs in finally, so the context is returned even when its result is partial.
 */
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using DFA = Antlr4.Runtime.Dfa.DFA;

namespace Lextm.SharpSnmpPro.Mib.Generated {
#pragma warning disable 0162
#pragma warning disable 1591

public partial class SmiV1Parser : Parser {

	/// <summary>
	/// Parses an identifier, an optional constraint and an optional presence marker into one
	/// NamedConstraintElement. The result is created before the optional parts so that each later
	/// step sets properties on the same instance.
	/// </summary>
	[RuleVersion(0)]
	public NamedElementContext namedElement() {
		NamedElementContext _localctx = new NamedElementContext(Context, State);
		EnterRule(_localctx, 200, 100);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 1798; _localctx.name = Match(핢햒);
			     // The result must exist here because the constraint branch and the presence
			     // switch below write to it. The null-conditional read of Text avoids a throw on a
			     // null token.
			     _localctx.result = new NamedConstraintElement( _localctx.name?.Text ); 	
			HandleElementName(_localctx.name);
			State = 1803;
			ErrorHandler.Sync(this);
			// One token of lookahead decides whether a constraint follows. Its result is copied
			// only after constraint() returns.
			if (TokenStream.LA(1)==핢핺) {
				{
				State = 1800; _localctx.constraint = constraint();
				                     _localctx.result.Constraint = _localctx.constraint.result; 	
				}
			}

			State = 1811;
			ErrorHandler.Sync(this);
			// At most one flag is set: 하핦 sets Present, 69 sets Absent and 하피 sets Optinal, while
			// 핢핹 or 핢픾 end the element with no flag. Any other token matches no case, so no flag
			// is set and no error is raised here.
			switch (TokenStream.LA(1)) {
			case 하핦:
				{
				State = 1805; Match(하핦);
				     _localctx.result.Present = true; 				
				}
				break;
			case 69:
				{
				State = 1807; Match(69);
				     _localctx.result.Absent = true; 				
				}
				break;
			case 하피:
				{
				State = 1809; Match(하피);
				     _localctx.result.Optinal = true; 				
				}
				break;
			case 핢핹:
			case 핢픾:
				{
				}
				break;
			}
			}
		} catch (RecognitionException re) {
			// The error is recorded on the context and reported, then Recover skips input so the
			// caller can continue. Whatever result was built so far stays on the returned context.
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			// ExitRule runs on success and on error alike, to pop this context. Without it, the
			// parser's context stack would fall out of step with the call stack.
			ExitRule();
		}
		return _localctx;
	}

	/// <summary>
	/// Builds a ChoiceValue from an identifier, an optional 핢햇 token recorded as ContainsColon, and
	/// a required value. The name is stored before value() runs, so a failure there still leaves
	/// the name on the result.
	/// </summary>
	[RuleVersion(0)]
	public ChoiceElementContext choiceElement() {
		ChoiceElementContext _localctx = new ChoiceElementContext(Context, State);
		EnterRule(_localctx, 202, 101);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			     _localctx.result = new ChoiceValue(); 				
			State = 1814; _localctx.name = Match(핢햒);
			     _localctx.result.Name = _localctx.name?.Text; 				
			HandleChoiceName(_localctx.name);
			State = 1818;
			ErrorHandler.Sync(this);
			if (TokenStream.LA(1)==핢햇) {
				{
				State = 1816; Match(핢햇);
				     _localctx.result.ContainsColon = true; 			
				}
			}

			State = 1820; _localctx.value = value();
			     _localctx.result.Value = _localctx.value.result; 			
			}
		} catch (RecognitionException re) {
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
	/// Parses zero or more namedValue entries between 핢픴 and 핢픾, separated by 핢핹. With three
	/// entries, the first is added before the loop and the loop adds the other two, keeping input
	/// order.
	/// </summary>
	[RuleVersion(0)]
	public SequenceValueContext sequenceValue() {
		SequenceValueContext _localctx = new SequenceValueContext(Context, State);
		EnterRule(_localctx, 204, 102);
		try {
			int _alt;
			EnterOuterAlt(_localctx, 1);
			{
			     _localctx.result = new SequenceValue(); 		
			State = 1824; Match(핢픴);
			State = 1828;
			ErrorHandler.Sync(this);
			// The first entry is optional, so 핢픾 directly after 핢픴 yields an empty SequenceValue.
			if (TokenStream.LA(1)==핢햒) {
				{
				State = 1825; _localctx.first = namedValue();
				     _localctx.result.Add(_localctx.first.result); 		
				}
			}

			State = 1836;
			ErrorHandler.Sync(this);
			// AdaptivePredict decides whether to go on. Alternative 2 consumes another 핢핹 and
			// namedValue pair, while alternative 1 or an invalid prediction ends the loop.
			_alt = Interpreter.AdaptivePredict(TokenStream, 핢픭, Context);
			while (_alt != 1 && _alt != global::Antlr4.Runtime.Atn.ATN.INVALID_ALT_NUMBER) {
				if (_alt == 2) {
					{
					State = 1830; Match(핢핹);
					State = 1831; _localctx.next = namedValue();
					     _localctx.result.Add(_localctx.next.result); 		
					}
				}
				State = 1838;
				ErrorHandler.Sync(this);
				_alt = Interpreter.AdaptivePredict(TokenStream, 핢픭, Context);
			}
			State = 1839; Match(핢픾);
			}
		} catch (RecognitionException re) {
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
	/// Same shape as sequenceValue but over bare value() entries, collected into a SequenceOfValue.
	/// </summary>
	[RuleVersion(0)]
	public SequenceOfValueContext sequenceOfValue() {
		SequenceOfValueContext _localctx = new SequenceOfValueContext(Context, State);
		EnterRule(_localctx, 206, 103);
		try {
			int _la;
			int _alt;
			EnterOuterAlt(_localctx, 1);
			{
			     _localctx.result = new SequenceOfValue(); 				
			State = 1842; Match(핢픴);
			State = 1846;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			// The optional first value is parsed only if the lookahead token type is in a fixed
			// set, tested as bit masks over 64-type windows starting at 0, 96 and 핢픴. For example,
			// type 100 fails the first window because 100 & ~0x3f is 64, not zero, and is then
			// tested as bit 4 of the second constant.
			if ((((_la) & ~0x3f) == 0 && ((1L << _la) & 8585740286L) != 0) || ((((_la - 96)) & ~0x3f) == 0 && ((1L << (_la - 96)) & 18015503557591169L) != 0) || ((((_la - 핢픴)) & ~0x3f) == 0 && ((1L << (_la - 핢픴)) & 507913L) != 0)) {
				{
				State = 1843; _localctx.first = value();
				     _localctx.result.Add(_localctx.first.result); 				
				}
			}

			State = 1854;
			ErrorHandler.Sync(this);
			// As in sequenceValue, alternative 2 consumes a 핢핹 and another value, and alternative
			// 1 exits. Values are appended in input order.
			_alt = Interpreter.AdaptivePredict(TokenStream, 핢픳, Context);
			while (_alt != 1 && _alt != global::Antlr4.Runtime.Atn.ATN.INVALID_ALT_NUMBER) {
				if (_alt == 2) {
					{
					State = 1848; Match(핢핹);
					State = 1849; _localctx.next = value();
					     _localctx.result.Add(_localctx.next.result); 				
					}
				}
				State = 1856;
				ErrorHandler.Sync(this);
				_alt = Interpreter.AdaptivePredict(TokenStream, 핢픳, Context);
			}
			State = 1857; Match(핢픾);
			}
		} catch (RecognitionException re) {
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
	/// One token picks the form: 핢햜 gives a ReferenceDesignatorValue, 핢햅 gives a typeName, and 핢픴
	/// opens a bracketed value closed by 핢픾. Any other token throws NoViableAltException, which the
	/// catch below reports.
	/// </summary>
	[RuleVersion(0)]
	public BuiltinValueContext builtinValue() {
		BuiltinValueContext _localctx = new BuiltinValueContext(Context, State);
		EnterRule(_localctx, 208, 104);
		try {
			State = 1877;
			ErrorHandler.Sync(this);
			switch (TokenStream.LA(1)) {
			case 핢햜:
				EnterOuterAlt(_localctx, 1);
				{
				State = 1859; _localctx.referenceDesignator = Match(핢햜);
				_localctx.result =  new ReferenceDesignatorValue( _localctx.referenceDesignator?.Text ); 
				}
				break;
			case 핢햅:
				EnterOuterAlt(_localctx, 2);
				{
				State = 1861; _localctx.upperCaseIdentifier = Match(핢햅);
				_localctx.result =  new typeName( _localctx.upperCaseIdentifier?.Text ); 
				}
				break;
			case 핢픴:
				EnterOuterAlt(_localctx, 3);
				{
				State = 1863; Match(핢픴);
				State = 1873;
				ErrorHandler.Sync(this);
				// One token cannot separate these forms, because idListValue and
				// charDefinitionValue both accept a leading 핢햒, so AdaptivePredict chooses. The
				// chosen child's result becomes this result directly.
				switch (Interpreter.AdaptivePredict(TokenStream, 핢픰, Context)) {
				case 1:
					{
					State = 1864; _localctx.idList = idListValue();
					_localctx.result =  _localctx.idList.result; 
					}
					break;
				case 2:
					{
					State = 1867; _localctx.charDefinitionList = charDefinitionListValue();
					_localctx.result =  _localctx.charDefinitionList.result; 
					}
					break;
				case 3:
					{
					State = 1870; _localctx.tupleOrQuad = tupleOrQuadValue();
					_localctx.result =  _localctx.tupleOrQuad.result; 
					}
					break;
				}
				State = 1875; Match(핢픾);
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		} catch (RecognitionException re) {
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
	/// Collects one or more 핢햒 identifiers separated by 핢핹, passing each token to HandleIdentifier
	/// right after its text is added. With three identifiers the while loop runs twice, and it
	/// continues on a single-token test of 핢핹.
	/// </summary>
	[RuleVersion(0)]
	public IdListValueContext idListValue() {
		IdListValueContext _localctx = new IdListValueContext(Context, State);
		EnterRule(_localctx, 210, 105);
		try {
			int _la;
			EnterOuterAlt(_localctx, 1);
			{
			     _localctx.result = new IdListValue(); 		
			State = 1880; _localctx.first = Match(핢햒);
			     _localctx.result.Add(_localctx.first?.Text); 		
			HandleIdentifier(_localctx.first);
			State = 1887;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			while (_la==핢핹) {
				{
				State = 1882; Match(핢핹);
				State = 1883; _localctx.next = Match(핢햒);
				     _localctx.result.Add(_localctx.next?.Text); 		
				HandleIdentifier(_localctx.next);
				}
				State = 1889;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
			}
			}
		} catch (RecognitionException re) {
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
	/// Same one-or-more list over charDefinitionValue results. The first element is parsed
	/// unconditionally.
	/// </summary>
	[RuleVersion(0)]
	public CharDefinitionListValueContext charDefinitionListValue() {
		CharDefinitionListValueContext _localctx = new CharDefinitionListValueContext(Context, State);
		EnterRule(_localctx, 212, 106);
		try {
			int _la;
			EnterOuterAlt(_localctx, 1);
			{
			     _localctx.result = new CharDefinitionListValue(); 								
			State = 1891; _localctx.first = charDefinitionValue();
			     _localctx.result.Add(_localctx.first.result); 								
			State = 1899;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			while (_la==핢핹) {
				{
				State = 1893; Match(핢핹);
				State = 1894; _localctx.next = charDefinitionValue();
				     _localctx.result.Add(_localctx.next.result); 								
				}
				State = 1901;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
			}
			}
		} catch (RecognitionException re) {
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
	/// Both alternatives begin with number 핢핹 number, so AdaptivePredict must look past the second
	/// number. Two numbers give a TupleValue through numberNumberDefinition, and four give a
	/// QuadValue through quadTupleValue.
	/// </summary>
	[RuleVersion(0)]
	public TupleOrQuadValueContext tupleOrQuadValue() {
		TupleOrQuadValueContext _localctx = new TupleOrQuadValueContext(Context, State);
		EnterRule(_localctx, 214, 107);
		try {
			State = 1908;
			ErrorHandler.Sync(this);
			switch (Interpreter.AdaptivePredict(TokenStream, 핢핁, Context)) {
			case 1:
				EnterOuterAlt(_localctx, 1);
				{
				State = 1902; _localctx.tuple = numberNumberDefinition();
				     _localctx.result = _localctx.tuple.result; 					
				}
				break;
			case 2:
				EnterOuterAlt(_localctx, 2);
				{
				State = 1905; _localctx.quad = quadTupleValue();
				     _localctx.result = _localctx.quad.result; 					
				}
				break;
			}
		} catch (RecognitionException re) {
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
	public NumberNumberDefinitionContext numberNumberDefinition() {
		NumberNumberDefinitionContext _localctx = new NumberNumberDefinitionContext(Context, State);
		EnterRule(_localctx, 216, 108);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 1910; _localctx.first = number();
			State = 1911; Match(핢핹);
			State = 1912; _localctx.second = number();
			     _localctx.result = new TupleValue( _localctx.first.result, _localctx.second.result ); 					
			}
		} catch (RecognitionException re) {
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
	/// Four numbers separated by three 핢핹 tokens are passed in order to QuadValue. An exception in
	/// any part skips the construction and leaves result unset.
	/// </summary>
	[RuleVersion(0)]
	public QuadTupleValueContext quadTupleValue() {
		QuadTupleValueContext _localctx = new QuadTupleValueContext(Context, State);
		EnterRule(_localctx, 218, 109);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 1915; _localctx.first = number();
			State = 1916; Match(핢핹);
			State = 1917; _localctx.second = number();
			State = 1918; Match(핢핹);
			State = 1919; _localctx.third = number();
			State = 1920; Match(핢핹);
			State = 1921; _localctx.fourth = number();
			     _localctx.result = new QuadValue( _localctx.first.result, _localctx.second.result, _localctx.third.result, _localctx.fourth.result ); 				
			}
		} catch (RecognitionException re) {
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
	/// One token picks the form: a 핢픩 token's text, a tupleOrQuadValue between 핢픴 and 핢픾, or a
	/// definedValue starting with 핢햒. Each form reaches a different CharDefinition constructor.
	/// </summary>
	[RuleVersion(0)]
	public CharDefinitionValueContext charDefinitionValue() {
		CharDefinitionValueContext _localctx = new CharDefinitionValueContext(Context, State);
		EnterRule(_localctx, 220, 110);
		try {
			State = 1934;
			ErrorHandler.Sync(this);
			switch (TokenStream.LA(1)) {
			case 핢픩:
				EnterOuterAlt(_localctx, 1);
				{
				State = 1924; _localctx.text = Match(핢픩);
				     _localctx.result = new CharDefinition( _localctx.text?.Text ); 		
				}
				break;
			case 핢픴:
				EnterOuterAlt(_localctx, 2);
				{
				State = 1926; Match(핢픴);
				State = 1927; _localctx.tupleOrQuad = tupleOrQuadValue();
				State = 1928; Match(핢픾);
				     _localctx.result = new CharDefinition( _localctx.tupleOrQuad.result ); 		
				}
				break;
			case 핢햒:
				EnterOuterAlt(_localctx, 3);
				{
				State = 1931; _localctx.defined = definedValue();
				     // The cast selects the ISmiValue constructor. A result not implementing
				     // ISmiValue raises InvalidCastException, which is not a RecognitionException
				     // and so is not caught below.
				     _localctx.result = new CharDefinition( (ISmiValue)_localctx.defined.result ); 		
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		} catch (RecognitionException re) {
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
	/// Pairs an identifier with the value that follows it directly, with no separator token between
	/// them.
	/// </summary>
	[RuleVersion(0)]
	public NamedValueContext namedValue() {
		NamedValueContext _localctx = new NamedValueContext(Context, State);
		EnterRule(_localctx, 222, 111);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 1936; _localctx.name = Match(핢햒);
			State = 1937; _localctx.value = value();
			     _localctx.result = new NamedValue( _localctx.name?.Text, _localctx.value.result ); 		
			}
		} catch (RecognitionException re) {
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
	/// Reads one or more 핢햒 핢픪 pairs and then a final 핢햒, adding each identifier's text in order.
	/// For three identifiers the do-loop body runs twice and the final Match adds the third.
	/// </summary>
	[RuleVersion(0)]
	public FullQualifiedValueContext fullQualifiedValue() {
		FullQualifiedValueContext _localctx = new FullQualifiedValueContext(Context, State);
		EnterRule(_localctx, 224, 112);
		try {
			int _alt;
			EnterOuterAlt(_localctx, 1);
			{
			     _localctx.result = new FullQualifiedValue(); 		
			State = 1944;
			ErrorHandler.Sync(this);
			// Starting _alt at 1 forces the body to run at least once, so at least one 핢햒 핢픪 pair
			// must come before the last identifier.
			_alt = 1;
			do {
				switch (_alt) {
				case 1:
					{
					State = 1941; _localctx.part = Match(핢햒);
					     _localctx.result.Add(_localctx.part?.Text); 			
					State = 1943; Match(핢픪);
					}
					break;
				default:
					throw new NoViableAltException(this);
				}
				State = 1946;
				ErrorHandler.Sync(this);
				// Prediction 1 repeats the body, while 2 or an invalid prediction leaves the loop
				// so the trailing identifier is matched as last.
				_alt = Interpreter.AdaptivePredict(TokenStream, 핢핇, Context);
			} while (_alt != 2 && _alt != global::Antlr4.Runtime.Atn.ATN.INVALID_ALT_NUMBER);
			State = 1948; _localctx.last = Match(핢햒);
			  _localctx.result.Add(_localctx.last?.Text); 
			}
		} catch (RecognitionException re) {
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
} // namespace Lextm.SharpSnmpPro.Mib.Generated
