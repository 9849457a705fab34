/*
 * Parser rules that consume tokens through the Antlr4 runtime and, as they match, build model
 * objects such as value lists, constraints, tags, class numbers, character-set kinds and operation
 * or error macro descriptions on each rule's context object. Every rule has the same shape: it
 * creates its context, enters the rule, records an ATN state number before each step, and picks
 * alternatives by one-token lookahead (LA(1)), a bitmask test or AdaptivePredict. It then calls
 * sub-rules and copies their results into its own object, and exits the rule in finally. On a
 * RecognitionException a rule keeps the exception on the context, reports it, recovers and still
 * returns the context, so callers get a partly filled object rather than a thrown error. macroType
 * dispatches on its first token to objectMacro, errorStatusMacro and other rules, and tag depends
 * on tagType and classNumber.
 */
using System.Collections.Generic;
using Antlr4.Runtime;
using Lextm.SharpSnmpPro.Mib;

public partial class SmiTypeParser : Parser
{
	/// <summary>
	/// Matches an opening token, one itemType, any number of separator-plus-itemType pairs, then a
	/// closing token. Each item's _itemType is appended to ISmiTypeList in source order.
	/// </summary>
	[RuleVersion(0)]
	public SmiTypeParser.ChoiceContext @choice()
	{
		SmiTypeParser.ChoiceContext choiceContext = new SmiTypeParser.ChoiceContext(base.Context, this.State);
		this.EnterRule(choiceContext, 74, 37);
		try
		{
			base.EnterOuterAlt(choiceContext, 1);
			{
				// The list is created before anything is matched, so callers see an existing list
				// even when the first itemType fails and recovery runs.
				choiceContext.ISmiTypeList = new List<ISmiValue>();
				this.State = 722;
				base.Match(171);
				this.State = 723;
				choiceContext.itemType = this.itemType();
				choiceContext.ISmiTypeList.Add(choiceContext.itemType._itemType);
				this.State = 731;
				this.ErrorHandler.Sync(this);
				// Decision 39 is made by the ATN interpreter rather than by a single token. A
				// prediction of 2 means another separator and item follow, while 1 or 0 leaves the
				// loop and goes on to the closing token.
				int num = this.Interpreter.AdaptivePredict(base.TokenStream, 39, base.Context);
				while (num != 1 && num != 0)
				{
					if (num == 2)
					{
						this.State = 725;
						base.Match(164);
						this.State = 726;
						choiceContext.itemType1 = this.itemType();
						choiceContext.ISmiTypeList.Add(choiceContext.itemType1._itemType);
					}
					// Prediction is repeated after every item. For three items separated twice,
					// the loop body runs twice and the list ends with three entries.
					this.State = 733;
					this.ErrorHandler.Sync(this);
					num = this.Interpreter.AdaptivePredict(base.TokenStream, 39, base.Context);
				}
				this.State = 734;
				base.Match(176);
			}
		}
		catch (RecognitionException ex)
		{
			// The error is not rethrown: it is stored on the context, reported, and the error
			// strategy skips tokens. The caller receives the context holding whatever items were
			// added before the failure.
			choiceContext.exception = ex;
			this.ErrorHandler.ReportError(this, ex);
			this.ErrorHandler.Recover(this, ex);
		}
		finally
		{
			this.ExitRule();
		}
		return choiceContext;
	}

	/// <summary>
	/// Matches an opening token, an optional element set, an optional exception part and a closing
	/// token. Their results go into one Constraint object.
	/// </summary>
	[RuleVersion(0)]
	public SmiTypeParser.SizeTypeContext @sizeType()
	{
		SmiTypeParser.SizeTypeContext sizeTypeContext = new SmiTypeParser.SizeTypeContext(base.Context, this.State);
		this.EnterRule(sizeTypeContext, 76, 38);
		try
		{
			base.EnterOuterAlt(sizeTypeContext, 1);
			{
				// The Constraint exists from the start. ElementSetSpecs and ExceptionSpec are
				// simply left unset when their parts are absent, so empty contents still yield a
				// Constraint.
				sizeTypeContext.constraint = new Constraint();
				this.State = 737;
				base.Match(173);
				this.State = 741;
				this.ErrorHandler.Sync(this);
				int num = base.TokenStream.LA(1);
				// Tests whether the lookahead token type belongs to the set that can start
				// elements, using three 64-bit windows based at 0, 71 and 136. For example, type 5
				// passes the first window because 8589934590 is 2^33 − 2, which sets bits 1
				// through 32. Type 80 falls in the second window as bit 9 (80 − 71) of the second
				// mask. Any type outside all three windows skips the element set.
				if ((num & ~0x3F) == 0 && ((1L << num) & 8589934590L) != 0L || ((num - 71) & ~0x3F) == 0 && ((1L << (num - 71)) & 4880868727924471683L) != 0L || ((num - 136) & ~0x3F) == 0 && ((1L << (num - 136)) & 17451895265719189L) != 0L)
				{
					this.State = 738;
					sizeTypeContext.e = this.elements();
					sizeTypeContext.constraint.ElementSetSpecs = sizeTypeContext.e._elements;
				}
				this.State = 746;
				this.ErrorHandler.Sync(this);
				int num2 = base.TokenStream.LA(1);
				// Only token type 168 starts the exception part. The sub-rule result goes in
				// exception1 because the field named exception holds a RecognitionException.
				if (num2 == 168)
				{
					this.State = 743;
					sizeTypeContext.exception1 = this.exception();
					sizeTypeContext.constraint.ExceptionSpec = sizeTypeContext.exception1._exception;
				}
				this.State = 748;
				base.Match(178);
			}
		}
		catch (RecognitionException ex)
		{
			sizeTypeContext.exception = ex;
			this.ErrorHandler.ReportError(this, ex);
			this.ErrorHandler.Recover(this, ex);
		}
		finally
		{
			this.ExitRule();
		}
		return sizeTypeContext;
	}

	/// <summary>
	/// Maps exactly one token to one CharacterSet value, with fifteen alternatives. It stores no
	/// text, only the enum value in _itemName.
	/// </summary>
	[RuleVersion(0)]
	public SmiTypeParser.RestrictedCharacterStringTypeContext restrictedCharacterStringType()
	{
		SmiTypeParser.RestrictedCharacterStringTypeContext restrictedCharacterStringTypeContext = new SmiTypeParser.RestrictedCharacterStringTypeContext(base.Context, this.State);
		this.EnterRule(restrictedCharacterStringTypeContext, 78, 39);
		try
		{
			this.State = 780;
			this.ErrorHandler.Sync(this);
			switch (base.TokenStream.LA(1))
			{
			case 80:
				base.EnterOuterAlt(restrictedCharacterStringTypeContext, 1);
				{
					this.State = 750;
					base.Match(80);
					restrictedCharacterStringTypeContext._itemName = CharacterSet.Bmp;
					// Returning from inside try still runs the finally block, so ExitRule happens
					// on every successful alternative as well.
					return restrictedCharacterStringTypeContext;
				}
			case 105:
				base.EnterOuterAlt(restrictedCharacterStringTypeContext, 2);
				{
					this.State = 752;
					base.Match(105);
					restrictedCharacterStringTypeContext._itemName = CharacterSet.GeneralizedTime;
					return restrictedCharacterStringTypeContext;
				}
			case 106:
				base.EnterOuterAlt(restrictedCharacterStringTypeContext, 3);
				{
					this.State = 754;
					base.Match(106);
					restrictedCharacterStringTypeContext._itemName = CharacterSet.General;
					return restrictedCharacterStringTypeContext;
				}
			case 107:
				base.EnterOuterAlt(restrictedCharacterStringTypeContext, 4);
				{
					this.State = 756;
					base.Match(107);
					restrictedCharacterStringTypeContext._itemName = CharacterSet.Graphic;
					return restrictedCharacterStringTypeContext;
				}
			case 108:
				base.EnterOuterAlt(restrictedCharacterStringTypeContext, 5);
				{
					this.State = 758;
					base.Match(108);
					restrictedCharacterStringTypeContext._itemName = CharacterSet.IA5;
					return restrictedCharacterStringTypeContext;
				}
			case 117:
				base.EnterOuterAlt(restrictedCharacterStringTypeContext, 6);
				{
					this.State = 760;
					base.Match(117);
					restrictedCharacterStringTypeContext._itemName = CharacterSet.ISO646;
					return restrictedCharacterStringTypeContext;
				}
			case 124:
				base.EnterOuterAlt(restrictedCharacterStringTypeContext, 7);
				{
					this.State = 762;
					base.Match(124);
					restrictedCharacterStringTypeContext._itemName = CharacterSet.Numeric;
					return restrictedCharacterStringTypeContext;
				}
			case 138:
				base.EnterOuterAlt(restrictedCharacterStringTypeContext, 8);
				{
					this.State = 764;
					base.Match(138);
					restrictedCharacterStringTypeContext._itemName = CharacterSet.Printable;
					return restrictedCharacterStringTypeContext;
				}
			case 148:
				base.EnterOuterAlt(restrictedCharacterStringTypeContext, 9);
				{
					this.State = 766;
					base.Match(148);
					restrictedCharacterStringTypeContext._itemName = CharacterSet.TeleTex;
					return restrictedCharacterStringTypeContext;
				}
			case 149:
				base.EnterOuterAlt(restrictedCharacterStringTypeContext, 10);
				{
					this.State = 768;
					base.Match(149);
					restrictedCharacterStringTypeContext._itemName = CharacterSet.T61;
					return restrictedCharacterStringTypeContext;
				}
			case 155:
				base.EnterOuterAlt(restrictedCharacterStringTypeContext, 11);
				{
					this.State = 770;
					base.Match(155);
					restrictedCharacterStringTypeContext._itemName = CharacterSet.Universal;
					return restrictedCharacterStringTypeContext;
				}
			case 157:
				base.EnterOuterAlt(restrictedCharacterStringTypeContext, 12);
				{
					this.State = 772;
					base.Match(157);
					restrictedCharacterStringTypeContext._itemName = CharacterSet.UTF8;
					return restrictedCharacterStringTypeContext;
				}
			case 156:
				base.EnterOuterAlt(restrictedCharacterStringTypeContext, 13);
				{
					this.State = 774;
					base.Match(156);
					restrictedCharacterStringTypeContext._itemName = CharacterSet.UTCTime;
					return restrictedCharacterStringTypeContext;
				}
			case 158:
				base.EnterOuterAlt(restrictedCharacterStringTypeContext, 14);
				{
					this.State = 776;
					base.Match(158);
					restrictedCharacterStringTypeContext._itemName = CharacterSet.VideoTex;
					return restrictedCharacterStringTypeContext;
				}
			case 159:
				base.EnterOuterAlt(restrictedCharacterStringTypeContext, 15);
				{
					this.State = 778;
					base.Match(159);
					restrictedCharacterStringTypeContext._itemName = CharacterSet.Visible;
					return restrictedCharacterStringTypeContext;
				}
			default:
				// An unknown token type becomes NoViableAltException, which the catch below
				// handles. In that case _itemName stays at its default value.
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException ex)
		{
			restrictedCharacterStringTypeContext.exception = ex;
			this.ErrorHandler.ReportError(this, ex);
			this.ErrorHandler.Recover(this, ex);
		}
		finally
		{
			this.ExitRule();
		}
		return restrictedCharacterStringTypeContext;
	}

	/// <summary>
	/// Matches one namedType and then, while the next token is the separator type 164, one more
	/// named element. It collects each result in NamedSmiTypes in source order. No closing token is
	/// matched here; the loop just stops at the first token that is not 164.
	/// </summary>
	[RuleVersion(0)]
	public SmiTypeParser.SequenceTypeContext sequenceType()
	{
		SmiTypeParser.SequenceTypeContext sequenceTypeContext = new SmiTypeParser.SequenceTypeContext(base.Context, this.State);
		this.EnterRule(sequenceTypeContext, 80, 40);
		try
		{
			base.EnterOuterAlt(sequenceTypeContext, 1);
			{
				sequenceTypeContext.NamedSmiTypes = new List<ISmiType>();
				this.State = 783;
				sequenceTypeContext.namedType = this.namedType();
				sequenceTypeContext.NamedSmiTypes.Add(sequenceTypeContext.namedType._item);
				this.State = 796;
				this.ErrorHandler.Sync(this);
				// Each iteration rereads LA(1) after the element is parsed. For example, the input
				// A sep B sep C runs the loop twice and yields three list entries.
				for (int num = base.TokenStream.LA(1); num == 164; num = base.TokenStream.LA(1))
				{
					this.State = 785;
					base.Match(164);
					this.State = 792;
					this.ErrorHandler.Sync(this);
					int num2 = base.TokenStream.LA(1);
					// The token after a separator chooses the sub-rule. Type 84 goes to
					// namedType2, whose result is in _itemNamedType, and types 86 or 186 go to
					// namedType, whose result is in _item. Both kinds end up in the same list.
					if (num2 == 84)
					{
						this.State = 786;
						sequenceTypeContext.namedType1 = this.namedType2();
						sequenceTypeContext.NamedSmiTypes.Add(sequenceTypeContext.namedType1._itemNamedType);
					}
					else
					{
						if (num2 != 86 && num2 != 186)
						{
							// Any other token after a separator is a hard error here, not an end
							// of list, so a trailing separator leads to error recovery.
							throw new NoViableAltException(this);
						}
						this.State = 789;
						sequenceTypeContext.namedType2 = this.namedType();
						sequenceTypeContext.NamedSmiTypes.Add(sequenceTypeContext.namedType2._item);
					}
					this.State = 798;
					this.ErrorHandler.Sync(this);
				}
			}
		}
		catch (RecognitionException ex)
		{
			sequenceTypeContext.exception = ex;
			this.ErrorHandler.ReportError(this, ex);
			this.ErrorHandler.Recover(this, ex);
		}
		finally
		{
			this.ExitRule();
		}
		return sequenceTypeContext;
	}

	/// <summary>
	/// Matches an opening token, an optional tag type, a class number and a closing token, filling
	/// one Tag object.
	/// </summary>
	[RuleVersion(0)]
	public SmiTypeParser.TagContext tag()
	{
		SmiTypeParser.TagContext tagContext = new SmiTypeParser.TagContext(base.Context, this.State);
		this.EnterRule(tagContext, 82, 41);
		try
		{
			base.EnterOuterAlt(tagContext, 1);
			{
				tagContext.Tag = new Tag();
				this.State = 800;
				base.Match(172);
				this.State = 804;
				this.ErrorHandler.Sync(this);
				int num = base.TokenStream.LA(1);
				// These three token types are exactly the ones tagType accepts, so tagType is only
				// entered when it can consume its token.
				if (num == 74 || num == 139 || num == 154)
				{
					this.State = 801;
					tagContext.tagType = this.tagType();
					// TagType is the raw source text covering the tagType rule, from its Start
					// token through its Stop token, not an interpreted value.
					tagContext.Tag.TagType = ((tagContext.tagType == null) ? null : base.TokenStream.GetText(tagContext.tagType.Start, tagContext.tagType.Stop));
				}
				this.State = 806;
				tagContext.classNumber = this.classNumber();
				this.State = 807;
				base.Match(177);
				// TagNumber is copied only after the closing token 177 matches. If that match
				// throws, the returned Tag has no TagNumber even though classNumber succeeded.
				tagContext.Tag.TagNumber = tagContext.classNumber._classNumber;
			}
		}
		catch (RecognitionException ex)
		{
			tagContext.exception = ex;
			this.ErrorHandler.ReportError(this, ex);
			this.ErrorHandler.Recover(this, ex);
		}
		finally
		{
			this.ExitRule();
		}
		return tagContext;
	}

	/// <summary>
	/// Consumes a single token of type 74, 139 or 154 and stores nothing. Callers read the matched
	/// text from the token stream themselves.
	/// </summary>
	[RuleVersion(0)]
	public SmiTypeParser.TagTypeContext tagType()
	{
		SmiTypeParser.TagTypeContext tagTypeContext = new SmiTypeParser.TagTypeContext(base.Context, this.State);
		this.EnterRule(tagTypeContext, 84, 42);
		try
		{
			base.EnterOuterAlt(tagTypeContext, 1);
			{
				this.State = 810;
				switch (this.TokenStream.LA(1))
				{
				case 74:
				case 139:
				case 154:
					if (this.TokenStream.LA(1) == -1)
					{
						this.matchedEOF = true;
					}
					// ReportMatch tells the error strategy that a token matched, which ends any
					// error-recovery mode before the token is consumed.
					this.ErrorHandler.ReportMatch(this);
					this.Consume();
					break;
				default:
					// For any other token, the error strategy is allowed to repair the input in
					// place or raise an exception. A raised exception is handled by the catch
					// below.
					this.ErrorHandler.RecoverInline(this);
					break;
				}
			}
		}
		catch (RecognitionException ex)
		{
			tagTypeContext.exception = ex;
			this.ErrorHandler.ReportError(this, ex);
			this.ErrorHandler.Recover(this, ex);
		}
		finally
		{
			this.ExitRule();
		}
		return tagTypeContext;
	}

	/// <summary>
	/// Produces a ClassNumber from either a literal token (type 185), using its text, or from an
	/// objectIdentifierValue rule, using its _name. Both paths pass a string to the same
	/// constructor.
	/// </summary>
	[RuleVersion(0)]
	public SmiTypeParser.ClassNumberContext classNumber()
	{
		SmiTypeParser.ClassNumberContext classNumberContext = new SmiTypeParser.ClassNumberContext(base.Context, this.State);
		this.EnterRule(classNumberContext, 86, 43);
		try
		{
			this.State = 817;
			this.ErrorHandler.Sync(this);
			switch (base.TokenStream.LA(1))
			{
			case 185:
				base.EnterOuterAlt(classNumberContext, 1);
				{
					this.State = 812;
					classNumberContext.number = base.Match(185);
					// Match returns the matched token. The null check guards the Text read so that
					// a missing token passes null instead of throwing.
					classNumberContext._classNumber = new ClassNumber((classNumberContext.number == null) ? null : classNumberContext.number.Text);
					return classNumberContext;
				}
			case 186:
				base.EnterOuterAlt(classNumberContext, 2);
				{
					this.State = 814;
					classNumberContext.objectIdentifierValue = this.objectIdentifierValue();
					classNumberContext._classNumber = new ClassNumber(classNumberContext.objectIdentifierValue._name);
					return classNumberContext;
				}
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException ex)
		{
			classNumberContext.exception = ex;
			this.ErrorHandler.ReportError(this, ex);
			this.ErrorHandler.Recover(this, ex);
		}
		finally
		{
			this.ExitRule();
		}
		return classNumberContext;
	}

	/// <summary>
	/// Starts with token 128, then reads up to four optional clauses in fixed order: argument,
	/// result, an error list and a linked-operation list. Each clause fills matching properties on
	/// one OperationMacro.
	/// </summary>
	[RuleVersion(0)]
	public SmiTypeParser.ObjectMacroContext objectMacro()
	{
		SmiTypeParser.ObjectMacroContext objectMacroContext = new SmiTypeParser.ObjectMacroContext(base.Context, this.State);
		this.EnterRule(objectMacroContext, 88, 44);
		try
		{
			base.EnterOuterAlt(objectMacroContext, 1);
			{
				// The context field is named objectMacro but holds an OperationMacro. macroType
				// reads it back through that same field name.
				objectMacroContext.objectMacro = new OperationMacro();
				this.State = 820;
				base.Match(128);
				this.State = 829;
				this.ErrorHandler.Sync(this);
				// The argument clause is present only when the next token is type 73. Otherwise
				// ArgumentIdentifier and ArgumentType stay unset.
				if (base.TokenStream.LA(1) == 73)
				{
					this.State = 821;
					base.Match(73);
					this.State = 824;
					this.ErrorHandler.Sync(this);
					// Decision 47 separates a leading identifier (type 186) from a type that might
					// itself begin with that token. When predicted, the identifier text is stored
					// and the type still follows.
					if (this.Interpreter.AdaptivePredict(base.TokenStream, 47, base.Context) == 1)
					{
						this.State = 822;
						objectMacroContext.argumentIdentifier = base.Match(186);
						objectMacroContext.objectMacro.ArgumentIdentifier = ((objectMacroContext.argumentIdentifier == null) ? null : objectMacroContext.argumentIdentifier.Text);
						// rememberIdentifier is given every identifier captured in this file, here
						// as well as for the result identifier and the error label.
						this.rememberIdentifier(objectMacroContext.argumentIdentifier);
					}
					this.State = 826;
					objectMacroContext.type = this.type();
					objectMacroContext.objectMacro.ArgumentType = objectMacroContext.type.type;
				}
				this.State = 841;
				this.ErrorHandler.Sync(this);
				if (this.Interpreter.AdaptivePredict(base.TokenStream, 51, base.Context) == 1)
				{
					this.State = 831;
					base.Match(142);
					this.State = 839;
					this.ErrorHandler.Sync(this);
					// After the result keyword 142, the type part is optional again (decision 50).
					// A bare keyword therefore leaves ResultIdentifier and ResultType unset.
					if (this.Interpreter.AdaptivePredict(base.TokenStream, 50, base.Context) == 1)
					{
						this.State = 834;
						this.ErrorHandler.Sync(this);
						if (this.Interpreter.AdaptivePredict(base.TokenStream, 49, base.Context) == 1)
						{
							this.State = 832;
							objectMacroContext.resultIdentifier = base.Match(186);
							objectMacroContext.objectMacro.ResultIdentifier = ((objectMacroContext.resultIdentifier == null) ? null : objectMacroContext.resultIdentifier.Text);
							this.rememberIdentifier(objectMacroContext.resultIdentifier);
						}
						this.State = 836;
						objectMacroContext.type1 = this.type();
						objectMacroContext.objectMacro.ResultType = objectMacroContext.type1.type;
					}
				}
				this.State = 851;
				this.ErrorHandler.Sync(this);
				if (this.Interpreter.AdaptivePredict(base.TokenStream, 53, base.Context) == 1)
				{
					this.State = 843;
					base.Match(97);
					this.State = 844;
					base.Match(171);
					this.State = 848;
					this.ErrorHandler.Sync(this);
					int num = base.TokenStream.LA(1);
					// This is the same windowed set test as in sizeType, but the windows are based
					// at 0, 72 and 136. A closing token right after the opening one fails the
					// test, so an empty list leaves ErrorList unset rather than empty.
					if ((num & ~0x3F) == 0 && ((1L << num) & 8589934590L) != 0L || ((num - 72) & ~0x3F) == 0 && ((1L << (num - 72)) & 133463251523476417L) != 0L || ((num - 136) & ~0x3F) == 0 && ((1L << (num - 136)) & 17451757809987989L) != 0L)
					{
						this.State = 845;
						objectMacroContext.elements = this.errorNames();
						objectMacroContext.objectMacro.ErrorList = objectMacroContext.elements.Elements;
					}
					this.State = 850;
					base.Match(176);
				}
				this.State = 861;
				this.ErrorHandler.Sync(this);
				if (this.Interpreter.AdaptivePredict(base.TokenStream, 55, base.Context) == 1)
				{
					this.State = 853;
					base.Match(118);
					this.State = 854;
					base.Match(171);
					this.State = 858;
					this.ErrorHandler.Sync(this);
					int num2 = base.TokenStream.LA(1);
					// This clause repeats the error-list pattern for the linked-operation list,
					// using keyword 118 and macroNames. Here too, empty braces leave
					// LinkedOperationList unset.
					if ((num2 & ~0x3F) == 0 && ((1L << num2) & 8589934590L) != 0L || ((num2 - 72) & ~0x3F) == 0 && ((1L << (num2 - 72)) & 133463251523476417L) != 0L || ((num2 - 136) & ~0x3F) == 0 && ((1L << (num2 - 136)) & 17451757809987989L) != 0L)
					{
						this.State = 855;
						objectMacroContext.macroNames = this.macroNames();
						objectMacroContext.objectMacro.LinkedOperationList = objectMacroContext.macroNames.Names;
					}
					this.State = 860;
					base.Match(176);
				}
			}
		}
		catch (RecognitionException ex)
		{
			objectMacroContext.exception = ex;
			this.ErrorHandler.ReportError(this, ex);
			this.ErrorHandler.Recover(this, ex);
		}
		finally
		{
			this.ExitRule();
		}
		return objectMacroContext;
	}

	/// <summary>
	/// Matches token 96, then an optional clause started by token 132 that can carry a label
	/// identifier and a type, filling one ErrorMacro.
	/// </summary>
	[RuleVersion(0)]
	public SmiTypeParser.ErrorStatusMacroContext errorStatusMacro()
	{
		SmiTypeParser.ErrorStatusMacroContext errorStatusMacroContext = new SmiTypeParser.ErrorStatusMacroContext(base.Context, this.State);
		this.EnterRule(errorStatusMacroContext, 90, 45);
		try
		{
			base.EnterOuterAlt(errorStatusMacroContext, 1);
			{
				errorStatusMacroContext.ErrorStatusMacro = new ErrorMacro();
				this.State = 864;
				base.Match(96);
				this.State = 873;
				this.ErrorHandler.Sync(this);
				if (base.TokenStream.LA(1) == 132)
				{
					this.State = 865;
					base.Match(132);
					this.State = 868;
					this.ErrorHandler.Sync(this);
					// Decision 56 decides whether an identifier (type 186) is a label or the start
					// of the type, as in objectMacro. If no label is present, Identifier stays
					// unset while Subtype is still read.
					if (this.Interpreter.AdaptivePredict(base.TokenStream, 56, base.Context) == 1)
					{
						this.State = 866;
						errorStatusMacroContext.label = base.Match(186);
						errorStatusMacroContext.ErrorStatusMacro.Identifier = ((errorStatusMacroContext.label == null) ? null : errorStatusMacroContext.label.Text);
						this.rememberIdentifier(errorStatusMacroContext.label);
					}
					this.State = 870;
					errorStatusMacroContext.argumentType = this.type();
					errorStatusMacroContext.ErrorStatusMacro.Subtype = errorStatusMacroContext.argumentType.type;
				}
			}
		}
		catch (RecognitionException ex)
		{
			errorStatusMacroContext.exception = ex;
			this.ErrorHandler.ReportError(this, ex);
			this.ErrorHandler.Recover(this, ex);
		}
		finally
		{
			this.ExitRule();
		}
		return errorStatusMacroContext;
	}

	/// <summary>
	/// Chooses one of twelve macro rules from the first token and stores the object that sub-rule
	/// built in macroType. Each alternative reads a different result property of its sub-rule.
	/// </summary>
	[RuleVersion(0)]
	public SmiTypeParser.MacroTypeContext macroType()
	{
		SmiTypeParser.MacroTypeContext macroTypeContext = new SmiTypeParser.MacroTypeContext(base.Context, this.State);
		this.EnterRule(macroTypeContext, 92, 46);
		try
		{
			this.State = 911;
			this.ErrorHandler.Sync(this);
			switch (base.TokenStream.LA(1))
			{
			// Token 128 is the token objectMacro matches first and token 96 is the one
			// errorStatusMacro matches first, so one token of lookahead is enough to commit.
			case 128:
				base.EnterOuterAlt(macroTypeContext, 1);
				{
					this.State = 875;
					macroTypeContext.operationMacro = this.objectMacro();
					macroTypeContext.macroType = macroTypeContext.operationMacro.objectMacro;
					// These alternatives use break rather than return, so control reaches the
					// final return after finally runs, with the same result.
					break;
				}
			case 96:
				base.EnterOuterAlt(macroTypeContext, 2);
				{
					this.State = 878;
					macroTypeContext.simpleType = this.errorStatusMacro();
					macroTypeContext.macroType = macroTypeContext.simpleType.ErrorStatusMacro;
					break;
				}
			// Types 23 through 32 each select their own rule. This is the same range that
			// moduleIdToken accepts as a single token.
			case 23:
				base.EnterOuterAlt(macroTypeContext, 3);
				{
					this.State = 881;
					macroTypeContext.positiveSElement = this.positiveElement();
					macroTypeContext.macroType = macroTypeContext.positiveSElement.PositiveMacro;
					break;
				}
			case 24:
				base.EnterOuterAlt(macroTypeContext, 4);
				{
					this.State = 884;
					macroTypeContext.pToken = this.pToken();
					macroTypeContext.macroType = macroTypeContext.pToken.PToken;
					break;
				}
			case 25:
				base.EnterOuterAlt(macroTypeContext, 5);
				{
					this.State = 887;
					macroTypeContext.qToken = this.qToken();
					macroTypeContext.macroType = macroTypeContext.qToken.QToken;
					break;
				}
			case 26:
				base.EnterOuterAlt(macroTypeContext, 6);
				{
					this.State = 890;
					macroTypeContext.mExceptionToken = this.moduleExceptionToken();
					macroTypeContext.macroType = macroTypeContext.mExceptionToken.ModuleExceptionMacro;
					break;
				}
			case 27:
				base.EnterOuterAlt(macroTypeContext, 7);
				{
					this.State = 893;
					macroTypeContext.mObjectToken = this.moduleObjectToken();
					macroTypeContext.macroType = macroTypeContext.mObjectToken.ModuleObjectMacro;
					break;
				}
			case 28:
				base.EnterOuterAlt(macroTypeContext, 8);
				{
					this.State = 896;
					macroTypeContext.modIdToken = this.moduleIdMacro();
					macroTypeContext.macroType = macroTypeContext.modIdToken.ModuleIdMacro;
					break;
				}
			case 29:
				base.EnterOuterAlt(macroTypeContext, 9);
				{
					this.State = 899;
					macroTypeContext.state = this.state();
					macroTypeContext.macroType = macroTypeContext.state.State;
					break;
				}
			case 30:
				base.EnterOuterAlt(macroTypeContext, 10);
				{
					this.State = 902;
					macroTypeContext.revision = this.revision();
					macroTypeContext.macroType = macroTypeContext.revision.Revision;
					break;
				}
			case 31:
				base.EnterOuterAlt(macroTypeContext, 11);
				{
					this.State = 905;
					macroTypeContext.objectIdentity = this.objectIdentity();
					macroTypeContext.macroType = macroTypeContext.objectIdentity.ObjectIdentityMacro;
					break;
				}
			case 32:
				base.EnterOuterAlt(macroTypeContext, 12);
				{
					this.State = 908;
					macroTypeContext.objectTypeMacro = this.objectTypeMacro();
					macroTypeContext.macroType = macroTypeContext.objectTypeMacro.ObjectMacro;
					break;
				}
			default:
				// Any other first token leaves macroType unset and goes through the usual
				// report-and-recover path.
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException ex)
		{
			macroTypeContext.exception = ex;
			this.ErrorHandler.ReportError(this, ex);
			this.ErrorHandler.Recover(this, ex);
		}
		finally
		{
			this.ExitRule();
		}
		return macroTypeContext;
	}

	/// <summary>
	/// Accepts and consumes any single token whose type is in a fixed set, storing nothing on the
	/// context.
	/// </summary>
	[RuleVersion(0)]
	public SmiTypeParser.ModuleIdTokenContext moduleIdToken()
	{
		SmiTypeParser.ModuleIdTokenContext moduleIdTokenContext = new SmiTypeParser.ModuleIdTokenContext(base.Context, this.State);
		this.EnterRule(moduleIdTokenContext, 94, 47);
		try
		{
			base.EnterOuterAlt(moduleIdTokenContext, 1);
			{
				this.State = 913;
				int num = base.TokenStream.LA(1);
				// The mask 8581545984 equals 2^33 − 2^23, so bits 23 through 32 are set. For
				// example, type 28 gives 1L << 28, which is inside the mask and is consumed. Type
				// 33 gives 1L << 33, which is outside the mask and goes to inline recovery.
				if ((num & ~0x3F) == 0 && ((1L << num) & 8581545984L) != 0L)
				{
					if (this.TokenStream.LA(1) == -1)
					{
						this.matchedEOF = true;
					}
					this.ErrorHandler.ReportMatch(this);
					this.Consume();
				}
				else
				{
					this.ErrorHandler.RecoverInline(this);
				}
			}
		}
		catch (RecognitionException ex)
		{
			moduleIdTokenContext.exception = ex;
			this.ErrorHandler.ReportError(this, ex);
			this.ErrorHandler.Recover(this, ex);
		}
		finally
		{
			this.ExitRule();
		}
		return moduleIdTokenContext;
	}
}
