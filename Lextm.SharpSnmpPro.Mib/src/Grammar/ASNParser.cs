/*
 * Builds the static tables that describe this parser's rules, tokens and state machine, and
 * defines parse-tree node classes for its first rules on the ANTLR 4 runtime. Every name is read
 * from ParserStrings when the class is first touched. The literal and symbolic name arrays feed
 * DefaultVocabulary, which then feeds tokenNames, and the serialized form is turned into the ATN
 * the runtime walks while parsing. Each context class derives from ParserRuleContext, reports its
 * position in ruleNames through RuleIndex, and offers typed accessors that find its children in
 * the finished tree by token type or context type. Public fields on the contexts carry label
 * references and result slots typed with the Mib model classes.
 */
using System;
using System.Collections.Generic;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Tree;

namespace Lextm.SharpSnmpPro.Mib.Grammar
{
	public partial class ASNParser
	{
		/// <summary>
		/// Grammar file name, fetched once at type initialization; it is kept private here and is
		/// not used by any member in this file.
		/// </summary>
		private static readonly string grammarFileName = ParserStrings.GrammarFileName();
		/// <summary>
		/// Rule names indexed by rule number: 113 entries, RuleName0 through RuleName112. A
		/// context's RuleIndex is an index into this array, so ModuleDefinitionsContext (RuleIndex
		/// 0) maps to ruleNames[0] and AssignmentContext (RuleIndex 9) maps to ruleNames[9].
		/// Reordering entries without changing the RuleIndex overrides would make every rule report
		/// the wrong name.
		/// </summary>
		public static readonly string[] ruleNames = new string[]
		{
			ParserStrings.RuleName0(), ParserStrings.RuleName1(), ParserStrings.RuleName2(), ParserStrings.RuleName3(), ParserStrings.RuleName4(), ParserStrings.RuleName5(), ParserStrings.RuleName6(), ParserStrings.RuleName7(),
			ParserStrings.RuleName8(), ParserStrings.RuleName9(), ParserStrings.RuleName10(), ParserStrings.RuleName11(), ParserStrings.RuleName12(), ParserStrings.RuleName13(), ParserStrings.RuleName14(), ParserStrings.RuleName15(),
			ParserStrings.RuleName16(), ParserStrings.RuleName17(), ParserStrings.RuleName18(), ParserStrings.RuleName19(), ParserStrings.RuleName20(), ParserStrings.RuleName21(), ParserStrings.RuleName22(), ParserStrings.RuleName23(),
			ParserStrings.RuleName24(), ParserStrings.RuleName25(), ParserStrings.RuleName26(), ParserStrings.RuleName27(), ParserStrings.RuleName28(), ParserStrings.RuleName29(), ParserStrings.RuleName30(), ParserStrings.RuleName31(),
			ParserStrings.RuleName32(), ParserStrings.RuleName33(), ParserStrings.RuleName34(), ParserStrings.RuleName35(), ParserStrings.RuleName36(), ParserStrings.RuleName37(), ParserStrings.RuleName38(), ParserStrings.RuleName39(),
			ParserStrings.RuleName40(), ParserStrings.RuleName41(), ParserStrings.RuleName42(), ParserStrings.RuleName43(), ParserStrings.RuleName44(), ParserStrings.RuleName45(), ParserStrings.RuleName46(), ParserStrings.RuleName47(),
			ParserStrings.RuleName48(), ParserStrings.RuleName49(), ParserStrings.RuleName50(), ParserStrings.RuleName51(), ParserStrings.RuleName52(), ParserStrings.RuleName53(), ParserStrings.RuleName54(), ParserStrings.RuleName55(),
			ParserStrings.RuleName56(), ParserStrings.RuleName57(), ParserStrings.RuleName58(), ParserStrings.RuleName59(), ParserStrings.RuleName60(), ParserStrings.RuleName61(), ParserStrings.RuleName62(), ParserStrings.RuleName63(),
			ParserStrings.RuleName64(), ParserStrings.RuleName65(), ParserStrings.RuleName66(), ParserStrings.RuleName67(), ParserStrings.RuleName68(), ParserStrings.RuleName69(), ParserStrings.RuleName70(), ParserStrings.RuleName71(),
			ParserStrings.RuleName72(), ParserStrings.RuleName73(), ParserStrings.RuleName74(), ParserStrings.RuleName75(), ParserStrings.RuleName76(), ParserStrings.RuleName77(), ParserStrings.RuleName78(), ParserStrings.RuleName79(),
			ParserStrings.RuleName80(), ParserStrings.RuleName81(), ParserStrings.RuleName82(), ParserStrings.RuleName83(), ParserStrings.RuleName84(), ParserStrings.RuleName85(), ParserStrings.RuleName86(), ParserStrings.RuleName87(),
			ParserStrings.RuleName88(), ParserStrings.RuleName89(), ParserStrings.RuleName90(), ParserStrings.RuleName91(), ParserStrings.RuleName92(), ParserStrings.RuleName93(), ParserStrings.RuleName94(), ParserStrings.RuleName95(),
			ParserStrings.RuleName96(), ParserStrings.RuleName97(), ParserStrings.RuleName98(), ParserStrings.RuleName99(), ParserStrings.RuleName100(), ParserStrings.RuleName101(), ParserStrings.RuleName102(), ParserStrings.RuleName103(),
			ParserStrings.RuleName104(), ParserStrings.RuleName105(), ParserStrings.RuleName106(), ParserStrings.RuleName107(), ParserStrings.RuleName108(), ParserStrings.RuleName109(), ParserStrings.RuleName110(), ParserStrings.RuleName111(),
			ParserStrings.RuleName112()
		};
		/// <summary>
		/// Literal names indexed by token type, 183 entries. Slot 0 is null because token type 0
		/// has no literal spelling, and types 1 through 182 each have one. Any type past 182 has no
		/// literal name at all and must rely on _SymbolicNames for its display text.
		/// </summary>
		private static readonly string[] _LiteralNames = new string[]
		{
			null, ParserStrings.LiteralName1(), ParserStrings.LiteralName2(), ParserStrings.LiteralName3(), ParserStrings.LiteralName4(), ParserStrings.LiteralName5(), ParserStrings.LiteralName6(), ParserStrings.LiteralName7(),
			ParserStrings.LiteralName8(), ParserStrings.LiteralName9(), ParserStrings.LiteralName10(), ParserStrings.LiteralName11(), ParserStrings.LiteralName12(), ParserStrings.LiteralName13(), ParserStrings.LiteralName14(), ParserStrings.LiteralName15(),
			ParserStrings.LiteralName16(), ParserStrings.LiteralName17(), ParserStrings.LiteralName18(), ParserStrings.LiteralName19(), ParserStrings.LiteralName20(), ParserStrings.LiteralName21(), ParserStrings.LiteralName22(), ParserStrings.LiteralName23(),
			ParserStrings.LiteralName24(), ParserStrings.LiteralName25(), ParserStrings.LiteralName26(), ParserStrings.LiteralName27(), ParserStrings.LiteralName28(), ParserStrings.LiteralName29(), ParserStrings.LiteralName30(), ParserStrings.LiteralName31(),
			ParserStrings.LiteralName32(), ParserStrings.LiteralName33(), ParserStrings.LiteralName34(), ParserStrings.LiteralName35(), ParserStrings.LiteralName36(), ParserStrings.LiteralName37(), ParserStrings.LiteralName38(), ParserStrings.LiteralName39(),
			ParserStrings.LiteralName40(), ParserStrings.LiteralName41(), ParserStrings.LiteralName42(), ParserStrings.LiteralName43(), ParserStrings.LiteralName44(), ParserStrings.LiteralName45(), ParserStrings.LiteralName46(), ParserStrings.LiteralName47(),
			ParserStrings.LiteralName48(), ParserStrings.LiteralName49(), ParserStrings.LiteralName50(), ParserStrings.LiteralName51(), ParserStrings.LiteralName52(), ParserStrings.LiteralName53(), ParserStrings.LiteralName54(), ParserStrings.LiteralName55(),
			ParserStrings.LiteralName56(), ParserStrings.LiteralName57(), ParserStrings.LiteralName58(), ParserStrings.LiteralName59(), ParserStrings.LiteralName60(), ParserStrings.LiteralName61(), ParserStrings.LiteralName62(), ParserStrings.LiteralName63(),
			ParserStrings.LiteralName64(), ParserStrings.LiteralName65(), ParserStrings.LiteralName66(), ParserStrings.LiteralName67(), ParserStrings.LiteralName68(), ParserStrings.LiteralName69(), ParserStrings.LiteralName70(), ParserStrings.LiteralName71(),
			ParserStrings.LiteralName72(), ParserStrings.LiteralName73(), ParserStrings.LiteralName74(), ParserStrings.LiteralName75(), ParserStrings.LiteralName76(), ParserStrings.LiteralName77(), ParserStrings.LiteralName78(), ParserStrings.LiteralName79(),
			ParserStrings.LiteralName80(), ParserStrings.LiteralName81(), ParserStrings.LiteralName82(), ParserStrings.LiteralName83(), ParserStrings.LiteralName84(), ParserStrings.LiteralName85(), ParserStrings.LiteralName86(), ParserStrings.LiteralName87(),
			ParserStrings.LiteralName88(), ParserStrings.LiteralName89(), ParserStrings.LiteralName90(), ParserStrings.LiteralName91(), ParserStrings.LiteralName92(), ParserStrings.LiteralName93(), ParserStrings.LiteralName94(), ParserStrings.LiteralName95(),
			ParserStrings.LiteralName96(), ParserStrings.LiteralName97(), ParserStrings.LiteralName98(), ParserStrings.LiteralName99(), ParserStrings.LiteralName100(), ParserStrings.LiteralName101(), ParserStrings.LiteralName102(), ParserStrings.LiteralName103(),
			ParserStrings.LiteralName104(), ParserStrings.LiteralName105(), ParserStrings.LiteralName106(), ParserStrings.LiteralName107(), ParserStrings.LiteralName108(), ParserStrings.LiteralName109(), ParserStrings.LiteralName110(), ParserStrings.LiteralName111(),
			ParserStrings.LiteralName112(), ParserStrings.LiteralName113(), ParserStrings.LiteralName114(), ParserStrings.LiteralName115(), ParserStrings.LiteralName116(), ParserStrings.LiteralName117(), ParserStrings.LiteralName118(), ParserStrings.LiteralName119(),
			ParserStrings.LiteralName120(), ParserStrings.LiteralName121(), ParserStrings.LiteralName122(), ParserStrings.LiteralName123(), ParserStrings.LiteralName124(), ParserStrings.LiteralName125(), ParserStrings.LiteralName126(), ParserStrings.LiteralName127(),
			ParserStrings.LiteralName128(), ParserStrings.LiteralName129(), ParserStrings.LiteralName130(), ParserStrings.LiteralName131(), ParserStrings.LiteralName132(), ParserStrings.LiteralName133(), ParserStrings.LiteralName134(), ParserStrings.LiteralName135(),
			ParserStrings.LiteralName136(), ParserStrings.LiteralName137(), ParserStrings.LiteralName138(), ParserStrings.LiteralName139(), ParserStrings.LiteralName140(), ParserStrings.LiteralName141(), ParserStrings.LiteralName142(), ParserStrings.LiteralName143(),
			ParserStrings.LiteralName144(), ParserStrings.LiteralName145(), ParserStrings.LiteralName146(), ParserStrings.LiteralName147(), ParserStrings.LiteralName148(), ParserStrings.LiteralName149(), ParserStrings.LiteralName150(), ParserStrings.LiteralName151(),
			ParserStrings.LiteralName152(), ParserStrings.LiteralName153(), ParserStrings.LiteralName154(), ParserStrings.LiteralName155(), ParserStrings.LiteralName156(), ParserStrings.LiteralName157(), ParserStrings.LiteralName158(), ParserStrings.LiteralName159(),
			ParserStrings.LiteralName160(), ParserStrings.LiteralName161(), ParserStrings.LiteralName162(), ParserStrings.LiteralName163(), ParserStrings.LiteralName164(), ParserStrings.LiteralName165(), ParserStrings.LiteralName166(), ParserStrings.LiteralName167(),
			ParserStrings.LiteralName168(), ParserStrings.LiteralName169(), ParserStrings.LiteralName170(), ParserStrings.LiteralName171(), ParserStrings.LiteralName172(), ParserStrings.LiteralName173(), ParserStrings.LiteralName174(), ParserStrings.LiteralName175(),
			ParserStrings.LiteralName176(), ParserStrings.LiteralName177(), ParserStrings.LiteralName178(), ParserStrings.LiteralName179(), ParserStrings.LiteralName180(), ParserStrings.LiteralName181(), ParserStrings.LiteralName182()
		};
		/// <summary>
		/// Symbolic names indexed by token type, 190 entries. The 69 leading nulls (types 0 to 68)
		/// mean those types are known only by their literal spelling, while types 69 through 189
		/// carry a symbolic name. Types 69 to 182 therefore have both kinds of name, and types 183
		/// to 189 have only a symbolic one.
		/// </summary>
		private static readonly string[] _SymbolicNames = new string[]
		{
			null, null, null, null, null, null, null, null, null, null,
			null, null, null, null, null, null, null, null, null, null,
			null, null, null, null, null, null, null, null, null, null,
			null, null, null, null, null, null, null, null, null, null,
			null, null, null, null, null, null, null, null, null, null,
			null, null, null, null, null, null, null, null, null, null,
			null, null, null, null, null, null, null, null, null,
			ParserStrings.SymbolicName69(), ParserStrings.SymbolicName70(), ParserStrings.SymbolicName71(), ParserStrings.SymbolicName72(), ParserStrings.SymbolicName73(), ParserStrings.SymbolicName74(), ParserStrings.SymbolicName75(), ParserStrings.SymbolicName76(),
			ParserStrings.SymbolicName77(), ParserStrings.SymbolicName78(), ParserStrings.SymbolicName79(), ParserStrings.SymbolicName80(), ParserStrings.SymbolicName81(), ParserStrings.SymbolicName82(), ParserStrings.SymbolicName83(), ParserStrings.SymbolicName84(),
			ParserStrings.SymbolicName85(), ParserStrings.SymbolicName86(), ParserStrings.SymbolicName87(), ParserStrings.SymbolicName88(), ParserStrings.SymbolicName89(), ParserStrings.SymbolicName90(), ParserStrings.SymbolicName91(), ParserStrings.SymbolicName92(),
			ParserStrings.SymbolicName93(), ParserStrings.SymbolicName94(), ParserStrings.SymbolicName95(), ParserStrings.SymbolicName96(), ParserStrings.SymbolicName97(), ParserStrings.SymbolicName98(), ParserStrings.SymbolicName99(), ParserStrings.SymbolicName100(),
			ParserStrings.SymbolicName101(), ParserStrings.SymbolicName102(), ParserStrings.SymbolicName103(), ParserStrings.SymbolicName104(), ParserStrings.SymbolicName105(), ParserStrings.SymbolicName106(), ParserStrings.SymbolicName107(), ParserStrings.SymbolicName108(),
			ParserStrings.SymbolicName109(), ParserStrings.SymbolicName110(), ParserStrings.SymbolicName111(), ParserStrings.SymbolicName112(), ParserStrings.SymbolicName113(), ParserStrings.SymbolicName114(), ParserStrings.SymbolicName115(), ParserStrings.SymbolicName116(),
			ParserStrings.SymbolicName117(), ParserStrings.SymbolicName118(), ParserStrings.SymbolicName119(), ParserStrings.SymbolicName120(), ParserStrings.SymbolicName121(), ParserStrings.SymbolicName122(), ParserStrings.SymbolicName123(), ParserStrings.SymbolicName124(),
			ParserStrings.SymbolicName125(), ParserStrings.SymbolicName126(), ParserStrings.SymbolicName127(), ParserStrings.SymbolicName128(), ParserStrings.SymbolicName129(), ParserStrings.SymbolicName130(), ParserStrings.SymbolicName131(), ParserStrings.SymbolicName132(),
			ParserStrings.SymbolicName133(), ParserStrings.SymbolicName134(), ParserStrings.SymbolicName135(), ParserStrings.SymbolicName136(), ParserStrings.SymbolicName137(), ParserStrings.SymbolicName138(), ParserStrings.SymbolicName139(), ParserStrings.SymbolicName140(),
			ParserStrings.SymbolicName141(), ParserStrings.SymbolicName142(), ParserStrings.SymbolicName143(), ParserStrings.SymbolicName144(), ParserStrings.SymbolicName145(), ParserStrings.SymbolicName146(), ParserStrings.SymbolicName147(), ParserStrings.SymbolicName148(),
			ParserStrings.SymbolicName149(), ParserStrings.SymbolicName150(), ParserStrings.SymbolicName151(), ParserStrings.SymbolicName152(), ParserStrings.SymbolicName153(), ParserStrings.SymbolicName154(), ParserStrings.SymbolicName155(), ParserStrings.SymbolicName156(),
			ParserStrings.SymbolicName157(), ParserStrings.SymbolicName158(), ParserStrings.SymbolicName159(), ParserStrings.SymbolicName160(), ParserStrings.SymbolicName161(), ParserStrings.SymbolicName162(), ParserStrings.SymbolicName163(), ParserStrings.SymbolicName164(),
			ParserStrings.SymbolicName165(), ParserStrings.SymbolicName166(), ParserStrings.SymbolicName167(), ParserStrings.SymbolicName168(), ParserStrings.SymbolicName169(), ParserStrings.SymbolicName170(), ParserStrings.SymbolicName171(), ParserStrings.SymbolicName172(),
			ParserStrings.SymbolicName173(), ParserStrings.SymbolicName174(), ParserStrings.SymbolicName175(), ParserStrings.SymbolicName176(), ParserStrings.SymbolicName177(), ParserStrings.SymbolicName178(), ParserStrings.SymbolicName179(), ParserStrings.SymbolicName180(),
			ParserStrings.SymbolicName181(), ParserStrings.SymbolicName182(), ParserStrings.SymbolicName183(), ParserStrings.SymbolicName184(), ParserStrings.SymbolicName185(), ParserStrings.SymbolicName186(), ParserStrings.SymbolicName187(), ParserStrings.SymbolicName188(),
			ParserStrings.SymbolicName189()
		};
		/// <summary>
		/// Combines the two name arrays into the runtime's vocabulary. This must stay below
		/// _LiteralNames and _SymbolicNames, because C# runs static initializers in textual order
		/// and moving it higher would pass null arrays. When asked for a display name, the runtime
		/// vocabulary prefers the literal name, then the symbolic name, then the number: type 5
		/// shows LiteralName5, type 150 shows LiteralName150 even though it also has a symbol, and
		/// type 185 falls back to SymbolicName185.
		/// </summary>
		public static readonly IVocabulary DefaultVocabulary = new Vocabulary(_LiteralNames, _SymbolicNames);
		/// <summary>
		/// Older flat token-name array, marked obsolete so callers move to the vocabulary. Its
		/// length argument is _SymbolicNames.Length, 190, so it covers token types 0 through 189;
		/// it depends on DefaultVocabulary already being set, which the field order above
		/// guarantees.
		/// </summary>
		[Obsolete("Use Vocabulary instead.")]
		public static readonly string[] tokenNames = GenerateTokenNames(DefaultVocabulary, _SymbolicNames.Length);
		/// <summary>
		/// Serialized state machine text read from ParserStrings; it must be initialized before
		/// _ATN, which deserializes it on the next line.
		/// </summary>
		public static readonly string _serializedATN = ParserStrings.SerializedAtn();
		/// <summary>
		/// Deserializes the state machine once per process during type initialization and shares it
		/// across all parser instances. If the serialized text does not match the runtime's
		/// expected format, the failure surfaces as a type initialization error the first time
		/// ASNParser is used.
		/// </summary>
		public static readonly ATN _ATN = new ATNDeserializer().Deserialize(_serializedATN.ToCharArray());

		/// <summary>
		/// Node for rule 0, the top of the tree, covering any number of module definitions followed
		/// by end of input.
		/// </summary>
		public class ModuleDefinitionsContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the whole parse, typed as the Mib Document; as a reference field it
			/// is null until something assigns it.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.Document mibDoc;
			/// <summary>
			/// Label slot holding one ModuleDefinitionContext, separate from the moduleDefinition()
			/// accessors, which read children from the tree rather than from this field.
			/// </summary>
			public ModuleDefinitionContext _moduleDefinition;
			/// <summary>
			/// End-of-input terminal of this node.
			/// </summary>
			public ITerminalNode Eof()
			{
				// Token type -1 is the ANTLR runtime's end-of-file type; index 0 takes the first
				// such child, and the call returns null if none is attached.
				return GetToken(-1, 0);
			}
			/// <summary>
			/// All module definition children in tree order; a file with two modules yields two
			/// entries, with index 0 being the first one in the input.
			/// </summary>
			public ModuleDefinitionContext[] moduleDefinition()
			{
				return GetRuleContexts<ModuleDefinitionContext>();
			}
			/// <summary>
			/// The i-th module definition child, or null when i is at or past the number of
			/// children, so callers should bounds-check via the array overload or test for null.
			/// </summary>
			public ModuleDefinitionContext moduleDefinition(int i)
			{
				return GetRuleContext<ModuleDefinitionContext>(i);
			}
			/// <summary>
			/// The parent and invoking state let the runtime rebuild the call chain of rules for
			/// error reporting and prediction.
			/// </summary>
			public ModuleDefinitionsContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 0 to match ruleNames[0]; changing it detaches this node from its rule name.
			/// </summary>
			public override int RuleIndex { get { return 0; } }
		}
		/// <summary>
		/// Node for rule 1, one module: a name, optional object identifier, tagging options, the
		/// definition keywords and a body.
		/// </summary>
		public class ModuleDefinitionContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot holding the Mib Module built for this node; null until assigned.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.Module module;
			/// <summary>
			/// Label slot holding the module's name token, kept as the raw IToken so both its text
			/// and position are available.
			/// </summary>
			public IToken _Identifier;
			public ModuleBodyContext _moduleBody;
			/// <summary>
			/// Looks up the assignment terminal by the named constant, while several siblings below
			/// use raw numbers; both forms ask for the first child whose token type equals the
			/// value, and return null if there is none.
			/// </summary>
			public ITerminalNode ASSIGN()
			{
				return GetToken(ASNParser.ASSIGN, 0);
			}
			public ITerminalNode BEGIN()
			{
				// Passes the literal 77 as the token type. This number must equal the type the
				// lexer assigns to that token, so any change to token numbering has to be mirrored
				// in every raw literal like this one across the context classes.
				return GetToken(77, 0);
			}
			public ITerminalNode END()
			{
				return GetToken(94, 0);
			}
			public ITerminalNode Identifier()
			{
				return GetToken(ASNParser.Identifier, 0);
			}
			public ITerminalNode INSTRUCTIONS()
			{
				return GetToken(ASNParser.INSTRUCTIONS, 0);
			}
			public ITerminalNode DEFINITIONS()
			{
				return GetToken(91, 0);
			}
			/// <summary>
			/// Single body child at index 0; a module has at most one body in this accessor's view,
			/// and null comes back when parsing failed before reaching it.
			/// </summary>
			public ModuleBodyContext moduleBody()
			{
				return GetRuleContext<ModuleBodyContext>(0);
			}
			/// <summary>
			/// Optional object identifier after the module name, null when the module does not
			/// declare one.
			/// </summary>
			public ObjectIdentifierValueContext objectIdentifierValue()
			{
				return GetRuleContext<ObjectIdentifierValueContext>(0);
			}
			/// <summary>
			/// Tagging-related terminals (TAGS, EXTENSIBILITY, IMPLIED and the three tagging
			/// keywords) are each looked up independently, so callers test each for null to learn
			/// which of them appeared.
			/// </summary>
			public ITerminalNode TAGS()
			{
				return GetToken(ASNParser.TAGS, 0);
			}
			public ITerminalNode EXTENSIBILITY()
			{
				return GetToken(101, 0);
			}
			public ITerminalNode IMPLIED()
			{
				return GetToken(111, 0);
			}
			public ITerminalNode EXPLICIT()
			{
				return GetToken(99, 0);
			}
			public ITerminalNode IMPLICIT()
			{
				return GetToken(110, 0);
			}
			public ITerminalNode AUTOMATIC()
			{
				return GetToken(75, 0);
			}
			public ModuleDefinitionContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 1 to match ruleNames[1].
			/// </summary>
			public override int RuleIndex { get { return 1; } }
		}
		/// <summary>
		/// Node for rule 2, a module body made of optional exports, optional imports and a run of
		/// assignments.
		/// </summary>
		public class ModuleBodyContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the Mib Module built from the body; null until assigned.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.Module module;
			/// <summary>
			/// Label slots for the exports part, the imports part and one assignment; the accessors
			/// below read the same children from the tree instead.
			/// </summary>
			public ExportsContext _exports;
			public ImportsContext _imports;
			public AssignmentContext _assignment;
			public ExportsContext exports()
			{
				return GetRuleContext<ExportsContext>(0);
			}
			public ImportsContext imports()
			{
				return GetRuleContext<ImportsContext>(0);
			}
			/// <summary>
			/// Every assignment child in the order they appeared, which is the order definitions
			/// occur in the module text.
			/// </summary>
			public AssignmentContext[] assignment()
			{
				return GetRuleContexts<AssignmentContext>();
			}
			/// <summary>
			/// The i-th assignment, null when i is out of range.
			/// </summary>
			public AssignmentContext assignment(int i)
			{
				return GetRuleContext<AssignmentContext>(i);
			}
			public ModuleBodyContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 2 to match ruleNames[2].
			/// </summary>
			public override int RuleIndex { get { return 2; } }
		}
		/// <summary>
		/// Node for rule 3, an object identifier value written between braces with an optional
		/// leading defined value followed by components.
		/// </summary>
		public class ObjectIdentifierValueContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot holding the collected IdComponentList; null until assigned.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.IdComponentList value;
			public DefinedValueContext _definedValue;
			public IdComponentContext _idComponent;
			/// <summary>
			/// Brace terminals bracket the component list; either one is null if the input broke
			/// off before it.
			/// </summary>
			public ITerminalNode L_BRACE()
			{
				return GetToken(ASNParser.L_BRACE, 0);
			}
			public ITerminalNode R_BRACE()
			{
				return GetToken(ASNParser.R_BRACE, 0);
			}
			public DefinedValueContext definedValue()
			{
				return GetRuleContext<DefinedValueContext>(0);
			}
			/// <summary>
			/// Components in their written order, which matters because an object identifier's
			/// meaning depends on component order.
			/// </summary>
			public IdComponentContext[] idComponent()
			{
				return GetRuleContexts<IdComponentContext>();
			}
			public IdComponentContext idComponent(int i)
			{
				return GetRuleContext<IdComponentContext>(i);
			}
			public ObjectIdentifierValueContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 3 to match ruleNames[3].
			/// </summary>
			public override int RuleIndex { get { return 3; } }
		}
		/// <summary>
		/// Node for rule 4, a reference to a value, optionally qualified by a module name and a
		/// dot.
		/// </summary>
		public class DefinedValueContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the Mib DefinedValue; null until assigned.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.DefinedValue value;
			/// <summary>
			/// Label slots that keep the qualifier token and the name token apart, so callers need
			/// not work out which Identifier child is which.
			/// </summary>
			public IToken moduleToken;
			public IToken nameToken;
			/// <summary>
			/// All Identifier children in order; with a dot present there are two and index 0 is
			/// the one written first.
			/// </summary>
			public ITerminalNode[] Identifier()
			{
				return GetTokens(ASNParser.Identifier);
			}
			/// <summary>
			/// The i-th Identifier child; asking for index 1 when only one name was written returns
			/// null.
			/// </summary>
			public ITerminalNode Identifier(int i)
			{
				return GetToken(ASNParser.Identifier, i);
			}
			/// <summary>
			/// Present only for the qualified form, so a null result tells the caller the value was
			/// written without a module qualifier.
			/// </summary>
			public ITerminalNode DOT()
			{
				return GetToken(ASNParser.DOT, 0);
			}
			public DefinedValueContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 4 to match ruleNames[4].
			/// </summary>
			public override int RuleIndex { get { return 4; } }
		}
		/// <summary>
		/// Node for rule 5, one component of an object identifier: a number, a name, or a name with
		/// a number in parentheses.
		/// </summary>
		public class IdComponentContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the Mib IdComponent; null until assigned.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.IdComponent value;
			/// <summary>
			/// Three token labels for the three shapes of component; whichever shape was matched
			/// determines which of them is set, and the rest stay null.
			/// </summary>
			public IToken numberToken;
			public IToken nameToken;
			public IToken valueToken;
			/// <summary>
			/// Numeric token of the component, null for a name-only component.
			/// </summary>
			public ITerminalNode Number()
			{
				return GetToken(ASNParser.Number, 0);
			}
			public ITerminalNode Identifier()
			{
				return GetToken(ASNParser.Identifier, 0);
			}
			/// <summary>
			/// The parenthesis pair appears only in the name-with-number shape, so a non-null
			/// L_PAREN is a quick test for that form.
			/// </summary>
			public ITerminalNode L_PAREN()
			{
				return GetToken(ASNParser.L_PAREN, 0);
			}
			public ITerminalNode R_PAREN()
			{
				return GetToken(ASNParser.R_PAREN, 0);
			}
			public IdComponentContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 5 to match ruleNames[5].
			/// </summary>
			public override int RuleIndex { get { return 5; } }
		}
		/// <summary>
		/// Node for rule 6, the default tagging choice, one of three keyword terminals.
		/// </summary>
		public class TagDefaultContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the Mib TagDefault; null until assigned.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.TagDefault value;
			/// <summary>
			/// Exactly one of the three keyword accessors is expected to be non-null in a
			/// well-formed node; callers pick the branch by testing each in turn.
			/// </summary>
			public ITerminalNode EXPLICIT()
			{
				return GetToken(99, 0);
			}
			public ITerminalNode IMPLICIT()
			{
				return GetToken(110, 0);
			}
			public ITerminalNode AUTOMATIC()
			{
				return GetToken(75, 0);
			}
			public TagDefaultContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 6 to match ruleNames[6].
			/// </summary>
			public override int RuleIndex { get { return 6; } }
		}
		/// <summary>
		/// Node for rule 7, the exports clause, either a symbol list or the ALL keyword, closed by
		/// a semicolon.
		/// </summary>
		public class ExportsContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the Mib Exports; null until assigned.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.Exports value;
			public SymbolListContext _symbolList;
			public ITerminalNode EXPORTS()
			{
				return GetToken(100, 0);
			}
			public ITerminalNode SEMI_COLON()
			{
				return GetToken(ASNParser.SEMI_COLON, 0);
			}
			/// <summary>
			/// Non-null only when everything is exported, in which case symbolList() is expected to
			/// be null.
			/// </summary>
			public ITerminalNode ALL()
			{
				return GetToken(71, 0);
			}
			/// <summary>
			/// The exported names when listed explicitly, or null for the ALL form or an empty
			/// clause.
			/// </summary>
			public SymbolListContext symbolList()
			{
				return GetRuleContext<SymbolListContext>(0);
			}
			public ExportsContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 7 to match ruleNames[7].
			/// </summary>
			public override int RuleIndex { get { return 7; } }
		}
		/// <summary>
		/// Node for rule 8, the imports clause: a sequence of symbol groups, each naming its source
		/// module, closed by a semicolon.
		/// </summary>
		public class ImportsContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the list of Mib Import entries, one per source module; null until
			/// assigned, so callers must not assume an empty list.
			/// </summary>
			public List<Lextm.SharpSnmpPro.Mib.Import> value;
			public SymbolsFromModuleContext _symbolsFromModule;
			public ITerminalNode IMPORTS()
			{
				return GetToken(112, 0);
			}
			public ITerminalNode SEMI_COLON()
			{
				return GetToken(ASNParser.SEMI_COLON, 0);
			}
			/// <summary>
			/// One child per source module, in written order; a clause importing from three modules
			/// yields three entries.
			/// </summary>
			public SymbolsFromModuleContext[] symbolsFromModule()
			{
				return GetRuleContexts<SymbolsFromModuleContext>();
			}
			public SymbolsFromModuleContext symbolsFromModule(int i)
			{
				return GetRuleContext<SymbolsFromModuleContext>(i);
			}
			public ImportsContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 8 to match ruleNames[8].
			/// </summary>
			public override int RuleIndex { get { return 8; } }
		}
		/// <summary>
		/// Node for rule 9, a single definition inside a module body, which may be a macro, a value
		/// set, a type, a value or a reference.
		/// </summary>
		public class AssignmentContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot holding whichever Mib construct the assignment produced, typed only as
			/// IConstruct so one field serves every definition kind.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.IConstruct construct;
			/// <summary>
			/// Paired label slots, one name token and one sub-context per definition kind; only the
			/// pair for the kind actually matched is expected to be set, and the rest stay null.
			/// </summary>
			public IToken macroTypeName;
			public MacroTypeContext _macroType;
			public IToken valueSetName;
			public ValueSetContext _valueSet;
			public IToken typeName;
			public TypeDefinitionContext _typeDefinition;
			public IToken valueName;
			public TypeContext _type;
			public ValueContext _value;
			public ReferenceContext _reference;
			public ITerminalNode ASSIGN()
			{
				return GetToken(ASNParser.ASSIGN, 0);
			}
			public ITerminalNode Identifier()
			{
				return GetToken(ASNParser.Identifier, 0);
			}
			public MacroTypeContext macroType()
			{
				return GetRuleContext<MacroTypeContext>(0);
			}
			public ValueSetContext valueSet()
			{
				return GetRuleContext<ValueSetContext>(0);
			}
			public TypeDefinitionContext typeDefinition()
			{
				return GetRuleContext<TypeDefinitionContext>(0);
			}
			public TypeContext type()
			{
				return GetRuleContext<TypeContext>(0);
			}
			public ValueContext value()
			{
				return GetRuleContext<ValueContext>(0);
			}
			/// <summary>
			/// Macro-related terminal; a null here tells the caller the assignment is not a macro
			/// definition.
			/// </summary>
			public ITerminalNode MACRO()
			{
				return GetToken(ASNParser.MACRO, 0);
			}
			public ITerminalNode BEGIN()
			{
				return GetToken(77, 0);
			}
			/// <summary>
			/// Returns every END terminal, since a macro body can contain more than one and END(i)
			/// selects among them in written order.
			/// </summary>
			public ITerminalNode[] END()
			{
				return GetTokens(94);
			}
			/// <summary>
			/// The i-th END terminal, with index 0 the first in the input; null when fewer than i+1
			/// were matched.
			/// </summary>
			public ITerminalNode END(int i)
			{
				return GetToken(94, i);
			}
			/// <summary>
			/// Reference child used by the reference form of assignment; null for the other forms.
			/// </summary>
			public ReferenceContext reference()
			{
				return GetRuleContext<ReferenceContext>(0);
			}
			public AssignmentContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 9 to match ruleNames[9].
			/// </summary>
			public override int RuleIndex { get { return 9; } }
		}
		/// <summary>
		/// Node for rule 10, a comma-separated list of symbols.
		/// </summary>
		public class SymbolListContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the collected symbols; null until assigned.
			/// </summary>
			public IList<Lextm.SharpSnmpPro.Mib.Symbol> value;
			/// <summary>
			/// Two label slots for symbol contexts, one for the first symbol and one for those
			/// after it, so a list builder can treat the head and the rest differently.
			/// </summary>
			public SymbolContext _symbol;
			public SymbolContext _nextSymbol;
			public SymbolContext[] symbol()
			{
				return GetRuleContexts<SymbolContext>();
			}
			public SymbolContext symbol(int i)
			{
				return GetRuleContext<SymbolContext>(i);
			}
			/// <summary>
			/// Separator commas; for a list of n symbols there are n - 1 commas, so "a, b, c" gives
			/// three symbol children and two COMMA children.
			/// </summary>
			public ITerminalNode[] COMMA()
			{
				return GetTokens(ASNParser.COMMA);
			}
			public ITerminalNode COMMA(int i)
			{
				return GetToken(ASNParser.COMMA, i);
			}
			public SymbolListContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 10 to match ruleNames[10].
			/// </summary>
			public override int RuleIndex { get { return 10; } }
		}
		/// <summary>
		/// Node for rule 11, one group of imported symbols and the module they come from.
		/// </summary>
		public class SymbolsFromModuleContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the single Mib Import this group produces; null until assigned.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.Import value;
			public SymbolListContext _symbolList;
			/// <summary>
			/// Label slot for the source module's name token.
			/// </summary>
			public IToken moduleName;
			/// <summary>
			/// Passes the literal 104 as the token type; it must keep matching the lexer's
			/// numbering.
			/// </summary>
			public ITerminalNode FROM()
			{
				return GetToken(104, 0);
			}
			public SymbolListContext symbolList()
			{
				return GetRuleContext<SymbolListContext>(0);
			}
			public ITerminalNode Identifier()
			{
				return GetToken(ASNParser.Identifier, 0);
			}
			/// <summary>
			/// Optional object identifier after the module name, null when the import does not give
			/// one.
			/// </summary>
			public ObjectIdentifierValueContext objectIdentifierValue()
			{
				return GetRuleContext<ObjectIdentifierValueContext>(0);
			}
			/// <summary>
			/// Optional defined value after the module name, null when absent; callers check both
			/// this and objectIdentifierValue() to see which form was used.
			/// </summary>
			public DefinedValueContext definedValue()
			{
				return GetRuleContext<DefinedValueContext>(0);
			}
			public SymbolsFromModuleContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 11 to match ruleNames[11].
			/// </summary>
			public override int RuleIndex { get { return 11; } }
		}
		/// <summary>
		/// Node for rule 12, a name optionally followed by arguments; it has no result slot of its
		/// own, so its owners read the Identifier token directly.
		/// </summary>
		public class ReferenceContext : ParserRuleContext
		{
			public ITerminalNode Identifier()
			{
				return GetToken(ASNParser.Identifier, 0);
			}
			/// <summary>
			/// Arguments that follow the name, null when the reference is bare.
			/// </summary>
			public ReferenceArgumentsContext referenceArguments()
			{
				return GetRuleContext<ReferenceArgumentsContext>(0);
			}
			public ReferenceContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 12 to match ruleNames[12].
			/// </summary>
			public override int RuleIndex { get { return 12; } }
		}
		/// <summary>
		/// Node for rule 13, one symbol in a symbol list, which may be a plain reference or one of
		/// several keyword tokens.
		/// </summary>
		public class SymbolContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the Mib Symbol; null until assigned.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.Symbol value;
			public ReferenceContext _reference;
			/// <summary>
			/// Label slots, one per keyword that can stand as a symbol; only the one matching the
			/// written keyword is expected to be set.
			/// </summary>
			public IToken _BITS;
			public IToken _INTEGER;
			public IToken _TEXTUAL_CONVENTION;
			public IToken _TRAP_TYPE;
			public IToken _NOTIFICATION_TYPE;
			public IToken _MODULE_IDENTITY;
			public IToken _OBJECT_TYPE;
			/// <summary>
			/// Reference child for the plain-name form, null when a keyword was written instead.
			/// </summary>
			public ReferenceContext reference()
			{
				return GetRuleContext<ReferenceContext>(0);
			}
			public ITerminalNode BITS()
			{
				return GetToken(79, 0);
			}
			public ITerminalNode INTEGER()
			{
				return GetToken(ASNParser.INTEGER, 0);
			}
			public ITerminalNode TEXTUAL_CONVENTION()
			{
				return GetToken(ASNParser.TEXTUAL_CONVENTION, 0);
			}
			public ITerminalNode TRAP_TYPE()
			{
				return GetToken(ASNParser.TRAP_TYPE, 0);
			}
			public ITerminalNode NOTIFICATION_TYPE()
			{
				return GetToken(ASNParser.NOTIFICATION_TYPE, 0);
			}
			/// <summary>
			/// Passes the literal 109 as the token type; unlike its neighbours this terminal has no
			/// matching label field.
			/// </summary>
			public ITerminalNode IDENTIFIER()
			{
				return GetToken(109, 0);
			}
			public ITerminalNode MODULE_IDENTITY()
			{
				return GetToken(ASNParser.MODULE_IDENTITY, 0);
			}
			public ITerminalNode OBJECT_TYPE()
			{
				return GetToken(ASNParser.OBJECT_TYPE, 0);
			}
			public ITerminalNode Identifier()
			{
				return GetToken(ASNParser.Identifier, 0);
			}
			public SymbolContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 13 to match ruleNames[13].
			/// </summary>
			public override int RuleIndex { get { return 13; } }
		}
		/// <summary>
		/// Node for rule 14, the argument part that can follow a reference name.
		/// </summary>
		public class ReferenceArgumentsContext : ParserRuleContext
		{
			/// <summary>
			/// OF and ENUMERATED terminals, each null when not written; the literal 96 in
			/// ENUMERATED() must keep matching the lexer's numbering.
			/// </summary>
			public ITerminalNode OF()
			{
				return GetToken(ASNParser.OF, 0);
			}
			public ITerminalNode ENUMERATED()
			{
				return GetToken(96, 0);
			}
			public ArgumentListContext argumentList()
			{
				return GetRuleContext<ArgumentListContext>(0);
			}
			public ReferenceArgumentsContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 14 to match ruleNames[14].
			/// </summary>
			public override int RuleIndex { get { return 14; } }
		}
		/// <summary>
		/// Node for rule 15, a type written as one of five alternatives.
		/// </summary>
		public class TypeContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the Mib ISmiType; null until assigned.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.ISmiType value;
			public BuiltinTypeContext _builtinType;
			public SelectionTypeContext _selectionType;
			public TaggedTypeContext _taggedType;
			public DefinedTypeContext _definedType;
			public BitsTypeContext _bitsType;
			/// <summary>
			/// Only the accessor for the alternative that was matched returns non-null; the others
			/// return null, which is how a caller tells the alternatives apart.
			/// </summary>
			public BuiltinTypeContext builtinType()
			{
				return GetRuleContext<BuiltinTypeContext>(0);
			}
			public SelectionTypeContext selectionType()
			{
				return GetRuleContext<SelectionTypeContext>(0);
			}
			public TaggedTypeContext taggedType()
			{
				return GetRuleContext<TaggedTypeContext>(0);
			}
			public DefinedTypeContext definedType()
			{
				return GetRuleContext<DefinedTypeContext>(0);
			}
			public BitsTypeContext bitsType()
			{
				return GetRuleContext<BitsTypeContext>(0);
			}
			public TypeContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 15 to match ruleNames[15].
			/// </summary>
			public override int RuleIndex { get { return 15; } }
		}
		/// <summary>
		/// Node for rule 16, a type followed by a constraint.
		/// </summary>
		public class ConstrainedTypeContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the Mib ConstraintedType pairing the inner type with its constraint;
			/// null until assigned.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.ConstraintedType value;
			public TypeContext _type;
			public ConstraintContext _constraint;
			public TypeContext type()
			{
				return GetRuleContext<TypeContext>(0);
			}
			public ConstraintContext constraint()
			{
				return GetRuleContext<ConstraintContext>(0);
			}
			public ConstrainedTypeContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 16 to match ruleNames[16].
			/// </summary>
			public override int RuleIndex { get { return 16; } }
		}
		/// <summary>
		/// Node for rule 17, the right-hand side of a type definition, either a constrained type or
		/// a plain type.
		/// </summary>
		public class TypeDefinitionContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the Mib ISmiType; null until assigned, and typed broadly so both
			/// alternatives can fill it.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.ISmiType value;
			public ConstrainedTypeContext _constrainedType;
			public TypeContext _type;
			public ConstrainedTypeContext constrainedType()
			{
				return GetRuleContext<ConstrainedTypeContext>(0);
			}
			public TypeContext type()
			{
				return GetRuleContext<TypeContext>(0);
			}
			public TypeDefinitionContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 17 to match ruleNames[17].
			/// </summary>
			public override int RuleIndex { get { return 17; } }
		}
		/// <summary>
		/// Node for rule 18, a value written in one of many forms, from keywords and strings to
		/// nested lists and object identifiers.
		/// </summary>
		public class ValueContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the Mib ISmiValue; null until assigned.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.ISmiValue value;
			/// <summary>
			/// Label slot for a single token when the value is written as a bare token rather than
			/// a sub-rule.
			/// </summary>
			public IToken valueToken;
			public NumberValueContext _numberValue;
			public BinaryStringContext _binaryString;
			public DefinedValueContext _definedValue;
			public HexStringContext _hexString;
			public CharacterStringValueContext _characterStringValue;
			public SequenceValueContext _sequenceValue;
			public ChoiceValueContext _choiceValue;
			public ValueListContext _valueList;
			public ObjectIdentifierValueContext _objectIdentifierValue;
			public ReferenceContext _reference;
			/// <summary>
			/// Keyword terminals for the literal values; each returns null unless that exact
			/// keyword was written.
			/// </summary>
			public ITerminalNode TRUE()
			{
				return GetToken(ASNParser.TRUE, 0);
			}
			public ITerminalNode FALSE()
			{
				// Passes the literal 103 as the token type, while TRUE() beside it uses a named
				// constant; both must agree with the lexer's numbering.
				return GetToken(103, 0);
			}
			public ITerminalNode NULL()
			{
				return GetToken(ASNParser.NULL, 0);
			}
			public ITerminalNode CString()
			{
				return GetToken(ASNParser.CString, 0);
			}
			public NumberValueContext numberValue()
			{
				return GetRuleContext<NumberValueContext>(0);
			}
			public BinaryStringContext binaryString()
			{
				return GetRuleContext<BinaryStringContext>(0);
			}
			public DefinedValueContext definedValue()
			{
				return GetRuleContext<DefinedValueContext>(0);
			}
			public HexStringContext hexString()
			{
				return GetRuleContext<HexStringContext>(0);
			}
			public CharacterStringValueContext characterStringValue()
			{
				return GetRuleContext<CharacterStringValueContext>(0);
			}
			public SequenceValueContext sequenceValue()
			{
				return GetRuleContext<SequenceValueContext>(0);
			}
			public ChoiceValueContext choiceValue()
			{
				return GetRuleContext<ChoiceValueContext>(0);
			}
			public ValueListContext valueList()
			{
				return GetRuleContext<ValueListContext>(0);
			}
			public ObjectIdentifierValueContext objectIdentifierValue()
			{
				return GetRuleContext<ObjectIdentifierValueContext>(0);
			}
			public ITerminalNode PLUS_INFINITY()
			{
				return GetToken(ASNParser.PLUS_INFINITY, 0);
			}
			public ITerminalNode MIN()
			{
				return GetToken(ASNParser.MIN, 0);
			}
			public ReferenceContext reference()
			{
				return GetRuleContext<ReferenceContext>(0);
			}
			public ValueContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 18 to match ruleNames[18].
			/// </summary>
			public override int RuleIndex { get { return 18; } }
		}
		/// <summary>
		/// Node for rule 19, a built-in type, chosen among many sub-rules and a few bare keywords.
		/// </summary>
		public class BuiltinTypeContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the Mib ISmiType; null until assigned.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.ISmiType value;
			public IntegerTypeContext _integerType;
			public BitStringTypeContext _bitStringType;
			public CharacterStringTypeContext _characterStringType;
			public ChoiceTypeContext _choiceType;
			public EnumeratedTypeContext _enumeratedType;
			public InstanceOfTypeContext _instanceOfType;
			public ObjectClassFieldTypeContext _objectClassFieldType;
			public ObjectIdentifierTypeContext _objectIdentifierType;
			public OctetStringTypeContext _octetStringType;
			public SequenceTypeContext _sequenceType;
			public SequenceOfTypeContext _sequenceOfType;
			public SetTypeContext _setType;
			public SetOfTypeContext _setOfType;
			public IntegerTypeContext integerType()
			{
				return GetRuleContext<IntegerTypeContext>(0);
			}
			public BitStringTypeContext bitStringType()
			{
				return GetRuleContext<BitStringTypeContext>(0);
			}
			/// <summary>
			/// Keyword-only built-in types such as this one have no sub-rule, so the terminal
			/// itself is the whole type.
			/// </summary>
			public ITerminalNode BOOLEAN()
			{
				return GetToken(81, 0);
			}
			public CharacterStringTypeContext characterStringType()
			{
				return GetRuleContext<CharacterStringTypeContext>(0);
			}
			public ChoiceTypeContext choiceType()
			{
				return GetRuleContext<ChoiceTypeContext>(0);
			}
			public ITerminalNode EMBEDDED()
			{
				return GetToken(93, 0);
			}
			public ITerminalNode PDV()
			{
				return GetToken(ASNParser.PDV, 0);
			}
			public EnumeratedTypeContext enumeratedType()
			{
				return GetRuleContext<EnumeratedTypeContext>(0);
			}
			public InstanceOfTypeContext instanceOfType()
			{
				return GetRuleContext<InstanceOfTypeContext>(0);
			}
			public ITerminalNode EXTERNAL()
			{
				return GetToken(102, 0);
			}
			public ObjectClassFieldTypeContext objectClassFieldType()
			{
				return GetRuleContext<ObjectClassFieldTypeContext>(0);
			}
			public ITerminalNode NULL()
			{
				return GetToken(ASNParser.NULL, 0);
			}
			public ObjectIdentifierTypeContext objectIdentifierType()
			{
				return GetRuleContext<ObjectIdentifierTypeContext>(0);
			}
			public OctetStringTypeContext octetStringType()
			{
				return GetRuleContext<OctetStringTypeContext>(0);
			}
			public ITerminalNode REAL()
			{
				return GetToken(ASNParser.REAL, 0);
			}
			public SequenceTypeContext sequenceType()
			{
				return GetRuleContext<SequenceTypeContext>(0);
			}
			public SequenceOfTypeContext sequenceOfType()
			{
				return GetRuleContext<SequenceOfTypeContext>(0);
			}
			public SetTypeContext setType()
			{
				return GetRuleContext<SetTypeContext>(0);
			}
			public SetOfTypeContext setOfType()
			{
				return GetRuleContext<SetOfTypeContext>(0);
			}
			public BuiltinTypeContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 19 to match ruleNames[19].
			/// </summary>
			public override int RuleIndex { get { return 19; } }
		}
		/// <summary>
		/// Node for rule 20, a reference to a type by name, optionally qualified by a module and
		/// optionally followed by a named number list.
		/// </summary>
		public class DefinedTypeContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot typed as the Mib UnknownType, since a named reference cannot be resolved
			/// by this node alone; null until assigned.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.UnknownType value;
			public IToken moduleToken;
			public IToken nameToken;
			public NamedNumberListContext _namedNumberList;
			/// <summary>
			/// Identifier children in written order; index 0 is the qualifier when a dot is
			/// present, otherwise the type name itself.
			/// </summary>
			public ITerminalNode[] Identifier()
			{
				return GetTokens(ASNParser.Identifier);
			}
			public ITerminalNode Identifier(int i)
			{
				return GetToken(ASNParser.Identifier, i);
			}
			public ITerminalNode DOT()
			{
				return GetToken(ASNParser.DOT, 0);
			}
			public NamedNumberListContext namedNumberList()
			{
				return GetRuleContext<NamedNumberListContext>(0);
			}
			public DefinedTypeContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 20 to match ruleNames[20].
			/// </summary>
			public override int RuleIndex { get { return 20; } }
		}
		/// <summary>
		/// Node for rule 21, a bits type with its list of named bit positions.
		/// </summary>
		public class BitsTypeContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the Mib BitsType; null until assigned.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.BitsType value;
			public NamedNumberListContext _namedNumberList;
			public ITerminalNode BITS()
			{
				return GetToken(79, 0);
			}
			public NamedNumberListContext namedNumberList()
			{
				return GetRuleContext<NamedNumberListContext>(0);
			}
			public BitsTypeContext(ParserRuleContext parent, int invokingState)
				: base(parent, invokingState)
			{
			}
			/// <summary>
			/// Fixed at 21 to match ruleNames[21].
			/// </summary>
			public override int RuleIndex { get { return 21; } }
		}
		public partial class SelectionTypeContext : ParserRuleContext
		{
			/// <summary>
			/// Result slot for the Mib SelectionType; null until assigned. The class is declared
			/// partial, so this body is merged with any other declaration of the same class at
			/// compile time.
			/// </summary>
			public Lextm.SharpSnmpPro.Mib.SelectionType value;
			public IToken nameToken;
			public TypeContext _type;
			/// <summary>
			/// Less-than terminal, null if it was not matched.
			/// </summary>
			public ITerminalNode LESS_THAN()
			{
				return GetToken(ASNParser.LESS_THAN, 0);
			}
		}
	}
}
