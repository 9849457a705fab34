/*
 * Implements a set of ANTLR parser rules for MibParser that read the header and assignment parts
 * of a MIB module and build model objects while parsing. Each rule creates its context and enters
 * the rule. It then picks an alternative, either from the next token type or from adaptive
 * prediction, matches tokens and calls child rules. The results (Result, Rhs, Def, Symbol, Import)
 * are copied into the rule's own context fields, and parents read those fields right after the
 * child returns. The assignment, symbol-module and import rules also pass name tokens to Record,
 * RecordValue, RecordMacro or RecordImport. Every rule catches recognition errors, reports them,
 * recovers, and still returns its context.
 */
using System.Diagnostics.CodeAnalysis;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using DFA = Antlr4.Runtime.Dfa.DFA;
using System.Collections.Generic;

using System;

using System.CodeDom.Compiler;


using System.Runtime.CompilerServices;

namespace Lextm.SharpSnmpPro.Mib
{
	public partial class MibParser : Parser
	{
		[RuleVersion(0)]
		public MibParser.TagDefaultContext tagDefault()
		{
			MibParser.TagDefaultContext _localctx = new MibParser.TagDefaultContext(_ctx, State);
			// The rule is entered before any token is read so that the context is linked under the
			// caller's context, and it must be balanced by the ExitRule call in the finally block.
			EnterRule(_localctx, 12, 6);
			try
			{
				// Sync before the decision lets the error handler skip or report unexpected tokens
				// at this point before the one-token lookahead below is taken.
				State = 319; ErrorHandler.Sync(this);
				// One token of lookahead is enough here: each of the three token types maps
				// directly to a TagDefault value, so the first token both selects and completes
				// the rule.
				switch (TokenStream.LA(1))
				{
						case 99:
						{
							EnterOuterAlt(_localctx, 1);
							State = 313; Match(99);
							_localctx.TagDefault = TagDefault.Explicit;
							break;
						}

						case 110:
						{
							EnterOuterAlt(_localctx, 2);
							State = 315; Match(110);
							_localctx.TagDefault = TagDefault.Implicit;
							break;
						}

						case 75:
						{
							EnterOuterAlt(_localctx, 3);
							State = 317; Match(75);
							_localctx.TagDefault = TagDefault.Automatic;
							break;
						}

						default:
							// Any other token type leaves TagDefault at its default, and the
							// exception is turned into a report and recovery by the catch block
							// below.
							throw new NoViableAltException(this);
				}
			}
			catch (RecognitionException re)
			{
				// Storing the exception on the context lets callers see that this subtree failed
				// even though the method returns normally.
				_localctx.exception = re;
				 ErrorHandler.ReportError(this, re);
				ErrorHandler.Recover(this, re);
			}
			finally
			{
				// ExitRule runs on success and on failure alike, so the parser's current context
				// is restored to the caller's context before returning.
				ExitRule();
			}
			return _localctx;
		}

		[RuleVersion(0)]
		public MibParser.ExportsStatementContext exportsStatement()
		{
			MibParser.ExportsStatementContext _localctx = new MibParser.ExportsStatementContext(_ctx, State);
			EnterRule(_localctx, 14, 7);
			int _la;
			try
			{
				EnterOuterAlt(_localctx, 1);
				{
					// Exports is created before anything is matched, so even a failed or empty
					// export clause leaves callers a non-null object to read.
					_localctx.Exports = new Exports();
					State = 322; Match(100);
					State = 330; ErrorHandler.Sync(this);
					// Lookahead chooses between an explicit symbol list (the long case group) and
					// the single token 71, which marks every symbol as exported instead of listing
					// them.
					switch (TokenStream.LA(1))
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
							case 79:
							case 96:
							case 115:
							case 126:
							case 127:
							case 128:
							case 143:
							case 179:
							case 186:
							{
								State = 326; ErrorHandler.Sync(this);
								_la = TokenStream.LA(1);
								// Set-membership test on the next token type. The first half
								// accepts types 0 to 63 by checking that no bit above 63 is set
								// and then testing bit _la of the mask; for _la = 5, bit 5 is set,
								// so it passes. The second half shifts by 79 so that types 79 to
								// 142 fit in one 64-bit mask; for _la = 96 it tests bit 17. UCASE
								// and QSTRING are compared directly. When the test fails, the list
								// is skipped and Exports stays empty.
								if ((((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << 1) | (1L << 2) | (1L << 3) | (1L << 4) | (1L << 5) | (1L << 6) | (1L << 7) | (1L << 8) | (1L << 9) | (1L << 10) | (1L << 11) | (1L << 12) | (1L << 13) | (1L << 14) | (1L << 15) | (1L << 16) | (1L << 17) | (1L << 18) | (1L << 19) | (1L << 20) | (1L << 21) | (1L << 23) | (1L << 24) | (1L << 25) | (1L << 26) | (1L << 27) | (1L << 28) | (1L << 29) | (1L << 30) | (1L << 31) | (1L << 32))) != 0) || ((((_la - 79)) & ~0x3f) == 0 && ((1L << (_la - 79)) & ((1L << (79 - 79)) | (1L << (96 - 79)) | (1L << (LCASE - 79)) | (1L << (LCURLY - 79)) | (1L << (LPAREN - 79)) | (1L << (LSBLOCK - 79)))) != 0) || _la == UCASE || _la == QSTRING)
								{
									State = 323; _localctx.SymbolList = symbolList();
									// The whole list is added as one entry: its raw source text
									// from the first to the last token, not the individual Symbol
									// objects.
									_localctx.Exports.Add(_localctx.SymbolList != null ? TokenStream.GetText(_localctx.SymbolList.Start, _localctx.SymbolList.Stop) : null);
								}

								break;
							}

							case 71:
							{
								State = 328; Match(71);
								_localctx.Exports.AllExported = true;
								break;
							}

							default:
								throw new NoViableAltException(this);
					}
					State = 332; Match(UPPERCASE_IDENTIFIER);
				}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				 ErrorHandler.ReportError(this, re);
				ErrorHandler.Recover(this, re);
			}
			finally
			{
				ExitRule();
			}
			return _localctx;
		}

		[RuleVersion(0)]
		public MibParser.ImportsStatementContext importsStatement()
		{
			MibParser.ImportsStatementContext _localctx = new MibParser.ImportsStatementContext(_ctx, State);
			EnterRule(_localctx, 16, 8);
			int _alt;
			try
			{
				EnterOuterAlt(_localctx, 1);
				{
					// The list starts empty, so an import clause with no module groups yields an
					// empty list rather than null.
					_localctx.Imports = new List<Import>();
					State = 335; Match(112);
					State = 341; ErrorHandler.Sync(this);
					// Adaptive prediction at decision 15 decides on each pass whether to stop
					// (alternative 1) or read another module group (alternative 2). The loop also
					// ends if prediction returns the invalid alternative number.
					_alt = Interpreter.AdaptivePredict(TokenStream, 15, _ctx);
					while (_alt != 1 && _alt != ATN.InvalidAltNumber)
					{
						if (_alt == 1 + 1)
						{
							State = 336; _localctx.SymbolsFromModule = symbolsFromModule();
							// Each group contributes the Import built by symbolsFromModule, in
							// source order.
							_localctx.Imports.Add(_localctx.SymbolsFromModule.Import);
						}
						State = 343; ErrorHandler.Sync(this);
						_alt = Interpreter.AdaptivePredict(TokenStream, 15, _ctx);
					}
					// The closing UPPERCASE_IDENTIFIER token is matched only after the loop has
					// chosen to stop.
					State = 344; Match(UPPERCASE_IDENTIFIER);
				}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				 ErrorHandler.ReportError(this, re);
				ErrorHandler.Recover(this, re);
			}
			finally
			{
				ExitRule();
			}
			return _localctx;
		}

		[RuleVersion(0)]
		public MibParser.AssignmentContext assignment()
		{
			MibParser.AssignmentContext _localctx = new MibParser.AssignmentContext(_ctx, State);
			EnterRule(_localctx, 18, 9);
			int _la;
			int _alt;
			try
			{
				State = 380; ErrorHandler.Sync(this);
				// Decision 17 picks one of five assignment shapes. The first three share the same
				// QSTRING name and CCHAR prefix and differ only in what follows, so they cannot be
				// told apart by the next token alone.
				switch (Interpreter.AdaptivePredict(TokenStream, 17, _ctx))
				{
				case 1:
				{
					EnterOuterAlt(_localctx, 1);
					State = 346; _localctx.Name1 = Match(QSTRING);
					State = 347; Match(CCHAR);
					State = 348; _localctx.MacroSupply = macroSupply();
					// A TypeAssignment wraps the macro-supply result; its name and position are
					// taken from the leading QSTRING token, and the token is then passed to
					// Record.
					_localctx.TypeAssignment = new TypeAssignment(_localctx.MacroSupply.Result);
					_localctx.TypeAssignment.Name = _localctx.Name1 != null ? _localctx.Name1.Text : null;
					_localctx.TypeAssignment.Line = _localctx.Name1.Line;
					_localctx.TypeAssignment.CharPositionInLine = _localctx.Name1.Column;
					this.Record(_localctx.Name1);
					break;
				}

				case 2:
				{
					EnterOuterAlt(_localctx, 2);
					State = 351; _localctx.Name2 = Match(QSTRING);
					State = 352; Match(CCHAR);
					State = 353; _localctx.MacroName = macroName();
					_localctx.TypeAssignment = new TypeAssignment(_localctx.MacroName.Result);
					_localctx.TypeAssignment.Name = _localctx.Name2 != null ? _localctx.Name2.Text : null;
					_localctx.TypeAssignment.Line = _localctx.Name2.Line;
					_localctx.TypeAssignment.CharPositionInLine = _localctx.Name2.Column;
					this.Record(_localctx.Name2);
					break;
				}

				case 3:
				{
					EnterOuterAlt(_localctx, 3);
					State = 356; _localctx.Name3 = Match(QSTRING);
					State = 357; Match(CCHAR);
					State = 358; _localctx.TypeDefinition = typeDefinition();
					// Here the right-hand side is the Rhs of typeDefinition, which is either a
					// ConstraintedType or a bare base type result.
					_localctx.TypeAssignment = new TypeAssignment(_localctx.TypeDefinition.Rhs);
					_localctx.TypeAssignment.Name = _localctx.Name3 != null ? _localctx.Name3.Text : null;
					_localctx.TypeAssignment.Line = _localctx.Name3.Line;
					_localctx.TypeAssignment.CharPositionInLine = _localctx.Name3.Column;
					this.Record(_localctx.Name3);
					break;
				}

				case 4:
				{
					EnterOuterAlt(_localctx, 4);
					State = 361; _localctx.Name4 = Match(QSTRING);
					State = 362; _localctx.BaseType = baseType();
					State = 363; Match(CCHAR);
					State = 364; _localctx.ValueDefinition = valueDefinition();
					// Value assignments carry both the declared base type and the parsed value,
					// and they are reported through RecordValue instead of Record.
					_localctx.TypeAssignment = new ValueAssignment(_localctx.BaseType.Result, _localctx.ValueDefinition.Rhs);
					_localctx.TypeAssignment.Name = _localctx.Name4 != null ? _localctx.Name4.Text : null;
					_localctx.TypeAssignment.Line = _localctx.Name4.Line;
					_localctx.TypeAssignment.CharPositionInLine = _localctx.Name4.Column;
					this.RecordValue(_localctx.Name4);
					break;
				}

				case 5:
				{
					EnterOuterAlt(_localctx, 5);
					State = 367; _localctx.MibValueDefinition = mibValueDefinition();
					State = 368; Match(LOWERCASE_IDENTIFIER);
					State = 369; Match(CCHAR);
					State = 370; Match(77);
					State = 374; ErrorHandler.Sync(this);
					// Decision 16 controls a loop that consumes arbitrary tokens until the closing
					// token 94. Alternative 1 ends the loop; alternative 2 swallows one more
					// token.
					_alt = Interpreter.AdaptivePredict(TokenStream, 16, _ctx);
					while (_alt != 1 && _alt != ATN.InvalidAltNumber)
					{
						if (_alt == 1 + 1)
						{
							State = 371;
							_la = TokenStream.LA(1);
							// Any token type of 0 or below, or 94 itself, is not allowed inside
							// the body, so it goes to inline recovery. Every other token is
							// consumed unchecked.
							if (_la <= 0 || _la == 94)
							{
								ErrorHandler.RecoverInline(this);
							}
							else
							{
								if (TokenStream.LA(1) == TokenConstants.EOF)
								{
									matchedEOF = true;
								}
								ErrorHandler.ReportMatch(this);
								Consume();
							}
						}
						State = 376; ErrorHandler.Sync(this);
						_alt = Interpreter.AdaptivePredict(TokenStream, 16, _ctx);
					}
					State = 377; Match(94);
					// The macro assignment stores only the source text of the leading
					// mibValueDefinition; the skipped body tokens are not kept.
					_localctx.TypeAssignment = new MacroAssignment(_localctx.MibValueDefinition != null ? TokenStream.GetText(_localctx.MibValueDefinition.Start, _localctx.MibValueDefinition.Stop) : null);
					// The start token of the name is passed to RecordMacro, so the recorded
					// position is that of the first name token.
					this.RecordMacro(_localctx.MibValueDefinition.Start);
					break;
				}
				}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				 ErrorHandler.ReportError(this, re);
				ErrorHandler.Recover(this, re);
			}
			finally
			{
				ExitRule();
			}
			return _localctx;
		}

		[RuleVersion(0)]
		public MibParser.SymbolListContext symbolList()
		{
			MibParser.SymbolListContext _localctx = new MibParser.SymbolListContext(_ctx, State);
			EnterRule(_localctx, 20, 10);
			int _la;
			try
			{
				EnterOuterAlt(_localctx, 1);
				{
					// The list always receives the first symbol before any separator is checked,
					// so a successful parse gives at least one entry.
					_localctx.SymbolList = new List<Symbol>();
					State = 383; _localctx.FirstSymbol = symbol();
					_localctx.SymbolList.Add(_localctx.FirstSymbol.Symbol);
					State = 391; ErrorHandler.Sync(this);
					_la = TokenStream.LA(1);
					// Each COLONCOMPARISONOP token introduces exactly one more symbol. For
					// example, three symbols joined by two separators give a list of three Symbol
					// objects in source order.
					while (_la == COLONCOMPARISONOP)
					{
						State = 385; Match(COLONCOMPARISONOP);
						State = 386; _localctx.NextSymbol = symbol();
						_localctx.SymbolList.Add(_localctx.NextSymbol.Symbol);
						State = 393; ErrorHandler.Sync(this);
						_la = TokenStream.LA(1);
					}
				}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				 ErrorHandler.ReportError(this, re);
				ErrorHandler.Recover(this, re);
			}
			finally
			{
				ExitRule();
			}
			return _localctx;
		}

		[RuleVersion(0)]
		public MibParser.SymbolsFromModuleContext symbolsFromModule()
		{
			MibParser.SymbolsFromModuleContext _localctx = new MibParser.SymbolsFromModuleContext(_ctx, State);
			EnterRule(_localctx, 22, 11);
			try
			{
				EnterOuterAlt(_localctx, 1);
				{
					_localctx.Import = new Import();
					State = 395; _localctx.SymbolList = symbolList();
					// The Import shares the same List instance that symbolList built; it is not
					// copied.
					_localctx.Import.Symbols = _localctx.SymbolList.SymbolList;

					State = 397; Match(104);

					// The QSTRING after token 104 names the source module, and its line and column
					// become the Import's position.
					State = 398; _localctx.ModuleToken = Match(QSTRING);
					_localctx.Import.ModuleName = _localctx.ModuleToken != null ? _localctx.ModuleToken.Text : null;
					_localctx.Import.Line = _localctx.ModuleToken.Line;
					_localctx.Import.CharPositionInLine = _localctx.ModuleToken.Column;
					this.RecordImport(_localctx.ModuleToken);
					State = 402; ErrorHandler.Sync(this);

						// Decision 19 optionally reads a trailing object identifier value or a
						// defined value after the module name. Either result is parsed but not
						// stored on the Import, and other predictions parse nothing further.
						switch (Interpreter.AdaptivePredict(TokenStream, 19, _ctx))
						{
						case 1:
						{
							State = 400; this.objectIdentifierValue();

							break;
						}
						case 2:
						{
							State = 401; this.definedValue();

							break;
						}
						}

				}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				 ErrorHandler.ReportError(this, re);
				ErrorHandler.Recover(this, re);
			}
			finally
			{
				ExitRule();
			}
			return _localctx;
		}

		[RuleVersion(0)]
		public MibParser.MibValueDefinitionContext mibValueDefinition()
		{
			MibParser.MibValueDefinitionContext _localctx = new MibParser.MibValueDefinitionContext(_ctx, State);
			EnterRule(_localctx, 24, 12);
			try
			{

					State = 406; ErrorHandler.Sync(this);

					// No value is stored here; callers read the text between this context's Start
					// and Stop tokens. Token 186 takes the QSTRING path, the listed types are
					// handed to moduleIdentifier, and anything else raises NoViableAltException.
					switch ( TokenStream.LA(1))
					{
					case 186:
						EnterOuterAlt(_localctx, 1);
						{
						State = 404; Match(QSTRING);
						}

						break;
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
					case 126:
					case 128:
						EnterOuterAlt(_localctx, 2);
						{
						State = 405; this.moduleIdentifier();
						}

						break;
					default:
						throw new NoViableAltException(this);
					}

			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				 ErrorHandler.ReportError(this, re);
				ErrorHandler.Recover(this, re);
			}
			finally
			{
				ExitRule();
			}
			return _localctx;
		}

		[RuleVersion(0)]
		public MibParser.SymbolContext symbol()
		{
			MibParser.SymbolContext _localctx = new MibParser.SymbolContext(_ctx, State);
			EnterRule(_localctx, 26, 13);
			try
			{

					State = 430; ErrorHandler.Sync(this);

					// Decision 21 picks one of seven symbol shapes; several begin with the same
					// token (UCASE opens both alternatives 4 and 7), so one token of lookahead is
					// not enough.
					var la_ = Interpreter.AdaptivePredict(TokenStream, 21, _ctx);
					switch ( la_ )
					{
					case 1:
						EnterOuterAlt(_localctx, 1);
						{
						State = 408; _localctx.MibValueDefinition = mibValueDefinition();
						// The symbol's text is the raw source span of the value definition, and
						// its token is the span's first token.
						_localctx.Symbol = new Symbol(_localctx.MibValueDefinition != null ? TokenStream.GetText(_localctx.MibValueDefinition.Start, _localctx.MibValueDefinition.Stop) : null, _localctx.MibValueDefinition.Start);
						}

						break;
					case 2:
						EnterOuterAlt(_localctx, 2);
						{
						State = 411; _localctx.Token2 = Match(79);
						// For the single-token alternatives, the Symbol text comes from the d.fv
						// call and the matched token supplies its position.
						_localctx.Symbol = new Symbol(d.fv.b73180e7c053df682f890ec63c33fc2b(), _localctx.Token2);
						}

						break;
					case 3:
						EnterOuterAlt(_localctx, 3);
						{
						State = 413; _localctx.Token3 = Match(LCASE);
						_localctx.Symbol = new Symbol(d.fv.bcd470330197c1879774313c74a66676(), _localctx.Token3);
						}

						break;
					case 4:
						EnterOuterAlt(_localctx, 4);
						{
						State = 415; _localctx.Token4 = Match(UCASE);
						_localctx.Symbol = new Symbol(d.fv.ae89e6e3bb0c19dd7b8082c5292fbce0(), _localctx.Token4);
						}

						break;
					case 5:
						EnterOuterAlt(_localctx, 5);
						{
						State = 417; _localctx.Token5 = Match(LPAREN);
						State = 418; Match(DEFINITIONS);
						// The second token is matched but not stored, so the Symbol carries the
						// position of the first token.
						_localctx.Symbol = new Symbol(d.fv.b7bb576233859299e5393c7c52566550(), _localctx.Token5);
						}

						break;
					case 6:
						EnterOuterAlt(_localctx, 6);
						{
						State = 421; _localctx.Token6 = Match(LCURLY);
						State = 422; Match(109);
						_localctx.Symbol = new Symbol(d.fv.d8018f1916c23126ad4bc7e7c5a35bc3(), _localctx.Token6);
						}

						break;
					case 7:
						EnterOuterAlt(_localctx, 7);
						{
						State = 425; _localctx.Token7 = Match(UCASE);
						State = 426; Match(HYPHEN);
						State = 427; _localctx.Name7 = Match(QSTRING);
						// The QSTRING text is appended to the d.fv call's result. If Name7 is
						// null, string concatenation treats the null as empty and adds nothing.
						_localctx.Symbol = new Symbol(d.fv.ae2edfaa5e7f45b03d95afa22aaf4823() + (_localctx.Name7 != null ? _localctx.Name7.Text : null), _localctx.Token7);
						}

						break;
					}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				 ErrorHandler.ReportError(this, re);
				ErrorHandler.Recover(this, re);
			}
			finally
			{
				ExitRule();
			}
			return _localctx;
		}

		[RuleVersion(0)]
		public MibParser.ModuleIdentifierContext moduleIdentifier()
		{
			MibParser.ModuleIdentifierContext _localctx = new MibParser.ModuleIdentifierContext(_ctx, State);
			EnterRule(_localctx, 28, 14);
			try
			{

					State = 457; ErrorHandler.Sync(this);

					// Each accepted token type is matched by itself and nothing is recorded; types
					// 23 to 32 are delegated to universalNames instead of being matched here.
					switch ( TokenStream.LA(1))
					{
					case 128:
						EnterOuterAlt(_localctx, 1);
						{
						State = 432; Match(LSBLOCK);
						}

						break;
					case 96:
						EnterOuterAlt(_localctx, 2);
						{
						State = 433; Match(96);
						}

						break;
					case 1:
						EnterOuterAlt(_localctx, 3);
						{
						State = 434; Match(1);
						}

						break;
					case 2:
						EnterOuterAlt(_localctx, 4);
						{
						State = 435; Match(2);
						}

						break;
					case 3:
						EnterOuterAlt(_localctx, 5);
						{
						State = 436; Match(3);
						}

						break;
					case 4:
						EnterOuterAlt(_localctx, 6);
						{
						State = 437; Match(4);
						}

						break;
					case 5:
						EnterOuterAlt(_localctx, 7);
						{
						State = 438; Match(5);
						}

						break;
					case 6:
						EnterOuterAlt(_localctx, 8);
						{
						State = 439; Match(6);
						}

						break;
					case 7:
						EnterOuterAlt(_localctx, 9);
						{
						State = 440; Match(7);
						}

						break;
					case 8:
						EnterOuterAlt(_localctx, 10);
						{
						State = 441; Match(8);
						}

						break;
					case 9:
						EnterOuterAlt(_localctx, 11);
						{
						State = 442; Match(9);
						}

						break;
					case 10:
						EnterOuterAlt(_localctx, 12);
						{
						State = 443; Match(10);
						}

						break;
					case 126:
						EnterOuterAlt(_localctx, 13);
						{
						State = 444; Match(LCURLY);
						}

						break;
					case 11:
						EnterOuterAlt(_localctx, 14);
						{
						State = 445; Match(11);
						}

						break;
					case 12:
						EnterOuterAlt(_localctx, 15);
						{
						State = 446; Match(12);
						}

						break;
					case 13:
						EnterOuterAlt(_localctx, 16);
						{
						State = 447; Match(13);
						}

						break;
					case 14:
						EnterOuterAlt(_localctx, 17);
						{
						State = 448; Match(14);
						}

						break;
					case 15:
						EnterOuterAlt(_localctx, 18);
						{
						State = 449; Match(15);
						}

						break;
					case 16:
						EnterOuterAlt(_localctx, 19);
						{
						State = 450; Match(16);
						}

						break;
					case 17:
						EnterOuterAlt(_localctx, 20);
						{
						State = 451; Match(17);
						}

						break;
					case 18:
						EnterOuterAlt(_localctx, 21);
						{
						State = 452; Match(18);
						}

						break;
					case 19:
						EnterOuterAlt(_localctx, 22);
						{
						State = 453; Match(19);
						}

						break;
					case 20:
						EnterOuterAlt(_localctx, 23);
						{
						State = 454; Match(20);
						}

						break;
					case 21:
						EnterOuterAlt(_localctx, 24);
						{
						State = 455; Match(21);
						}

						break;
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
						EnterOuterAlt(_localctx, 25);
						{
						State = 456; this.universalNames();
						}

						break;
					default:
						throw new NoViableAltException(this);
					}

			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				 ErrorHandler.ReportError(this, re);
				ErrorHandler.Recover(this, re);
			}
			finally
			{
				ExitRule();
			}
			return _localctx;
		}

		[RuleVersion(0)]
		public MibParser.BaseTypeContext baseType()
		{
			MibParser.BaseTypeContext _localctx = new MibParser.BaseTypeContext(_ctx, State);
			EnterRule(_localctx, 30, 15);
			try
			{

					State = 474; ErrorHandler.Sync(this);

					// Decision 23 picks one of five base-type forms, and each one copies its
					// child's Result unchanged. If no case is selected, Result keeps its default
					// value.
					switch ( Interpreter.AdaptivePredict(TokenStream, 23, _ctx) )
					{
					case 1:
						EnterOuterAlt(_localctx, 1);
						{
						State = 459; _localctx.ObjectId = ObjectId();
						_localctx.Result = _localctx.ObjectId.Result;
						}

						break;
					case 2:
						EnterOuterAlt(_localctx, 2);
						{
						State = 462; _localctx.Relative_object_id = Relative_object_id();
						_localctx.Result = _localctx.Relative_object_id.Result;
						}

						break;
					case 3:
						EnterOuterAlt(_localctx, 3);
						{
						State = 465; _localctx.MacroRef = MacroRef();
						_localctx.Result = _localctx.MacroRef.Result;
						}

						break;
					case 4:
						EnterOuterAlt(_localctx, 4);
						{
						State = 468; _localctx.SubtypeSupplyValue = SubtypeSupplyValue();
						_localctx.Result = _localctx.SubtypeSupplyValue.Result;
						}

						break;
					case 5:
						EnterOuterAlt(_localctx, 5);
						{
						State = 471; _localctx.RestrictedString = RestrictedString();
						_localctx.Result = _localctx.RestrictedString.Result;
						}

						break;
					}

			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				 ErrorHandler.ReportError(this, re);
				ErrorHandler.Recover(this, re);
			}
			finally
			{
				ExitRule();
			}
			return _localctx;
		}

		[RuleVersion(0)]
		public MibParser.TypeContext type()
		{
			MibParser.TypeContext _localctx = new MibParser.TypeContext(_ctx, State);
			EnterRule(_localctx, 32, 16);
			try
			{
				EnterOuterAlt(_localctx, 1);
				{
					State = 476; _localctx.BaseType = baseType();
					// The ConstraintedType is created from the base type before the constraint is
					// parsed, and the constraint is attached afterwards.
					_localctx.Def = new ConstraintedType(_localctx.BaseType.Result);
					State = 478; _localctx.Constraint = constraint();
					_localctx.Def.Constraint = _localctx.Constraint.Result;
				}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				 ErrorHandler.ReportError(this, re);
				ErrorHandler.Recover(this, re);
			}
			finally
			{
				ExitRule();
			}
			return _localctx;
		}

		[RuleVersion(0)]
		public MibParser.TypeDefinitionContext typeDefinition()
		{
			MibParser.TypeDefinitionContext _localctx = new MibParser.TypeDefinitionContext(_ctx, State);
			EnterRule(_localctx, 34, 17);
			try
			{
					State = 487; ErrorHandler.Sync(this);

					// Decision 24 separates a constrained type from a bare base type. Both start
					// with baseType, so prediction must look past it to see whether a constraint
					// follows.
					switch ( Interpreter.AdaptivePredict(TokenStream, 24, _ctx) )
					{
					case 1:
						EnterOuterAlt(_localctx, 1);
						{
						State = 481; _localctx.Type = type();
						// In the constrained case, Rhs is the ConstraintedType from type;
						// otherwise it is the base type result directly.
						_localctx.Rhs = _localctx.Type.Def;
						}

						break;
					case 2:
						EnterOuterAlt(_localctx, 2);
						{
						State = 484; _localctx.BaseType = baseType();
						_localctx.Rhs = _localctx.BaseType.Result;
						}

						break;
					}
			}
			catch (RecognitionException re)
			{
				_localctx.exception = re;
				 ErrorHandler.ReportError(this, re);
				ErrorHandler.Recover(this, re);
			}
			finally
			{
				ExitRule();
			}
			return _localctx;
		}
	}
}
