/*
 * Defines the parse-tree node classes for a run of MIB grammar rules: named and ANY types, the
 * ASN.1 type forms, constraints and tags, the macro forms, and the OBJECT-TYPE, MODULE-IDENTITY
 * and OBJECT-IDENTITY clauses. Each class stands for one rule and inherits its child list from the
 * ANTLR ParserRuleContext. Its accessors answer token and sub-rule queries by scanning those
 * children by type, and RuleIndex reports a fixed number that ties the class to the parser's rule
 * tables. The public value fields and labeled child fields have no initializer, so they stay null
 * until parsing assigns them. Accessors return null for absent children, so optional clauses must
 * be checked before use.
 */
using System;
using System.Collections.Generic;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using DFA = Antlr4.Runtime.Dfa.DFA;
using Antlr4.Runtime.Sharpen;

namespace Lextm.SharpSnmpPro.Mib.Parser {
    using Antlr4.Runtime.Misc;
    using DFA = Antlr4.Runtime.Dfa.DFA;

    public partial class MibParser : Parser
    {
        public partial class NamedTypeContext : ParserRuleContext
        {
            /// <summary>
            /// Named type: an identifier paired with a type. IDENTIFIER() follows the ANTLR
            /// GetToken contract and returns the first IDENTIFIER child, or null when there is
            /// none.
            /// </summary>
            public ITerminalNode IDENTIFIER() { return GetToken(MibParser.IDENTIFIER, 0); }
            /// <summary>
            /// The index 0 counts only TypeContext children. Tokens or other rule nodes that come
            /// before the type therefore do not shift it.
            /// </summary>
            public TypeContext type() {
                return GetRuleContext<TypeContext>(0);
            }
            /// <summary>
            /// The parent links this node into the tree, and invokingState records the ATN state
            /// that entered the rule. Both go to ParserRuleContext unchanged, as every constructor
            /// in this block does.
            /// </summary>
            public NamedTypeContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            /// <summary>
            /// Fixed rule number 22. The RuleIndex values in this block run consecutively from 22
            /// to 62 and must match the parser's rule order, because ANTLR looks rule names up by
            /// this index when it prints trees or reports errors.
            /// </summary>
            public override int RuleIndex { get { return 22; } }
        }

        public partial class AnyTypeContext : ParserRuleContext
        {
            /// <summary>
            /// Holds the AnyType built for this rule. It is null until parsing assigns it, which is
            /// the same for every value field below.
            /// </summary>
            public AnyType value;
            /// <summary>
            /// Labeled token kept apart from the IDENTIFIER() lookup. It stays null unless parsing
            /// assigns it.
            /// </summary>
            public IToken definedBy;
            /// <summary>
            /// ANY, DEFINED and BY are looked up by literal token numbers rather than named
            /// constants. These numbers must stay in step with the lexer's token vocabulary, or the
            /// lookups silently return null.
            /// </summary>
            public ITerminalNode ANY() { return GetToken(72, 0); }
            public ITerminalNode DEFINED() { return GetToken(90, 0); }
            public ITerminalNode BY() { return GetToken(82, 0); }
            public ITerminalNode IDENTIFIER() { return GetToken(MibParser.IDENTIFIER, 0); }
            public AnyTypeContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 23; } }
        }

        public partial class BitStringTypeContext : ParserRuleContext
        {
            /// <summary>
            /// Holds the BitStringType for this node. numbers holds the labeled
            /// NamedNumberListContext, while namedNumberList() finds the first such child by
            /// position, so consumers can reach the list either way.
            /// </summary>
            public BitStringType value;
            public NamedNumberListContext numbers;
            public ITerminalNode BIT() { return GetToken(78, 0); }
            public ITerminalNode STRING() { return GetToken(MibParser.STRING, 0); }
            public NamedNumberListContext namedNumberList() {
                return GetRuleContext<NamedNumberListContext>(0);
            }
            public BitStringTypeContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 24; } }
        }

        public partial class CharacterStringTypeContext : ParserRuleContext
        {
            /// <summary>
            /// CharacterStringType result. set is the labeled CharacterSetContext. Its own
            /// accessors tell which character-set keyword was written.
            /// </summary>
            public CharacterStringType value;
            public CharacterSetContext set;
            public ITerminalNode CHARACTER() { return GetToken(83, 0); }
            public ITerminalNode STRING() { return GetToken(MibParser.STRING, 0); }
            public CharacterSetContext characterSet() {
                return GetRuleContext<CharacterSetContext>(0);
            }
            public CharacterStringTypeContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 25; } }
        }

        public partial class ChoiceTypeContext : ParserRuleContext
        {
            /// <summary>
            /// ChoiceType result. elements is the labeled ElementTypeListContext that holds the
            /// alternatives between LBRACE and RBRACE.
            /// </summary>
            public ChoiceType value;
            public ElementTypeListContext elements;
            public ITerminalNode CHOICE() { return GetToken(84, 0); }
            public ITerminalNode LBRACE() { return GetToken(MibParser.LBRACE, 0); }
            public ITerminalNode RBRACE() { return GetToken(MibParser.RBRACE, 0); }
            public ElementTypeListContext elementTypeList() {
                return GetRuleContext<ElementTypeListContext>(0);
            }
            public ChoiceTypeContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 26; } }
        }

        public partial class EmbeddedTypeContext : ParserRuleContext
        {
            /// <summary>
            /// EmbeddedType result. The node exposes only its two keyword tokens and no child
            /// rules.
            /// </summary>
            public EmbeddedType value;
            public ITerminalNode EMBEDDED() { return GetToken(93, 0); }
            public ITerminalNode PDV() { return GetToken(MibParser.PDV, 0); }
            public EmbeddedTypeContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 27; } }
        }

        public partial class EnumeratedTypeContext : ParserRuleContext
        {
            /// <summary>
            /// EnumType result built from the labeled NamedNumberListContext in numbers.
            /// </summary>
            public EnumType value;
            public NamedNumberListContext numbers;
            public ITerminalNode ENUMERATED() { return GetToken(95, 0); }
            public NamedNumberListContext namedNumberList() {
                return GetRuleContext<NamedNumberListContext>(0);
            }
            public EnumeratedTypeContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 28; } }
        }

        public partial class IntegerTypeContext : ParserRuleContext
        {
            /// <summary>
            /// IntegerType result. numbers and namedNumberList() give access to the named-number
            /// list; both are null when no such list child exists.
            /// </summary>
            public IntegerType value;
            public NamedNumberListContext numbers;
            public ITerminalNode INTEGER() { return GetToken(MibParser.INTEGER, 0); }
            public NamedNumberListContext namedNumberList() {
                return GetRuleContext<NamedNumberListContext>(0);
            }
            public IntegerTypeContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 29; } }
        }

        public partial class ObjectIdentifierTypeContext : ParserRuleContext
        {
            /// <summary>
            /// The result field is typed ObjectIdentifierMacro, so consumers of this rule receive
            /// that type rather than a separate OBJECT IDENTIFIER type class.
            /// </summary>
            public ObjectIdentifierMacro value;
            public ITerminalNode OBJECT() { return GetToken(MibParser.OBJECT, 0); }
            public ITerminalNode IDENTIFIER_LITERAL() { return GetToken(109, 0); }
            public ObjectIdentifierTypeContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 30; } }
        }

        public partial class OctetStringTypeContext : ParserRuleContext
        {
            /// <summary>
            /// OctetStringType result. Only the OCTET and STRING tokens are exposed; this rule
            /// class has no constraint accessor.
            /// </summary>
            public OctetStringType value;
            public ITerminalNode OCTET() { return GetToken(MibParser.OCTET, 0); }
            public ITerminalNode STRING() { return GetToken(MibParser.STRING, 0); }
            public OctetStringTypeContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 31; } }
        }

        public partial class SequenceTypeContext : ParserRuleContext
        {
            /// <summary>
            /// SequenceType result. elements is the labeled element list between the braces.
            /// </summary>
            public SequenceType value;
            public ElementTypeListContext elements;
            public ITerminalNode SEQUENCE() { return GetToken(MibParser.SEQUENCE, 0); }
            public ITerminalNode LBRACE() { return GetToken(MibParser.LBRACE, 0); }
            public ITerminalNode RBRACE() { return GetToken(MibParser.RBRACE, 0); }
            public ElementTypeListContext elementTypeList() {
                return GetRuleContext<ElementTypeListContext>(0);
            }
            public SequenceTypeContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 32; } }
        }

        public partial class SequenceOfTypeContext : ParserRuleContext
        {
            /// <summary>
            /// SequenceOfType result. sizeConstraint and elementType are labeled children, so code
            /// that builds the value need not depend on child positions.
            /// </summary>
            public SequenceOfType value;
            public ConstraintContext sizeConstraint;
            public TypeContext elementType;
            public ITerminalNode SEQUENCE() { return GetToken(MibParser.SEQUENCE, 0); }
            public ITerminalNode OF() { return GetToken(MibParser.OF, 0); }
            public TypeContext type() {
                return GetRuleContext<TypeContext>(0);
            }
            /// <summary>
            /// These accessors return null when the parenthesised SIZE part is absent. Testing
            /// SIZE() is enough to tell whether a size constraint was written.
            /// </summary>
            public ITerminalNode LPAREN() { return GetToken(MibParser.LPAREN, 0); }
            public ITerminalNode SIZE() { return GetToken(MibParser.SIZE, 0); }
            public ITerminalNode RPAREN() { return GetToken(MibParser.RPAREN, 0); }
            public ConstraintContext constraint() {
                return GetRuleContext<ConstraintContext>(0);
            }
            public SequenceOfTypeContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 33; } }
        }

        public partial class SetTypeContext : ParserRuleContext
        {
            /// <summary>
            /// SetType result. elements is the labeled element list, shaped like
            /// SequenceTypeContext.
            /// </summary>
            public SetType value;
            public ElementTypeListContext elements;
            public ITerminalNode SET() { return GetToken(MibParser.SET, 0); }
            public ITerminalNode LBRACE() { return GetToken(MibParser.LBRACE, 0); }
            public ITerminalNode RBRACE() { return GetToken(MibParser.RBRACE, 0); }
            public ElementTypeListContext elementTypeList() {
                return GetRuleContext<ElementTypeListContext>(0);
            }
            public SetTypeContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 34; } }
        }

        public partial class SetOfTypeContext : ParserRuleContext
        {
            /// <summary>
            /// SetOfType result, with the same labeled parts as SequenceOfTypeContext. This class
            /// exposes SIZE but has no parenthesis accessors.
            /// </summary>
            public SetOfType value;
            public ConstraintContext sizeConstraint;
            public TypeContext elementType;
            public ITerminalNode SET() { return GetToken(MibParser.SET, 0); }
            public ITerminalNode OF() { return GetToken(MibParser.OF, 0); }
            public TypeContext type() {
                return GetRuleContext<TypeContext>(0);
            }
            public ITerminalNode SIZE() { return GetToken(MibParser.SIZE, 0); }
            public ConstraintContext constraint() {
                return GetRuleContext<ConstraintContext>(0);
            }
            public SetOfTypeContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 35; } }
        }

        public partial class TaggedTypeContext : ParserRuleContext
        {
            /// <summary>
            /// TaggedType result. tagPart, tagDefaultPart and typePart are the labeled tag,
            /// tag-default and untagged-type children. tagDefault() is null when no tag default
            /// occurs.
            /// </summary>
            public TaggedType value;
            public TagContext tagPart;
            public TagDefaultContext tagDefaultPart;
            public UntaggedTypeContext typePart;
            public TagContext tag() {
                return GetRuleContext<TagContext>(0);
            }
            public UntaggedTypeContext untaggedType() {
                return GetRuleContext<UntaggedTypeContext>(0);
            }
            public TagDefaultContext tagDefault() {
                return GetRuleContext<TagDefaultContext>(0);
            }
            public TaggedTypeContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 36; } }
        }

        public partial class NamedNumberListContext : ParserRuleContext
        {
            /// <summary>
            /// The result list of ISmiValue entries. first and next each hold a single
            /// NamedNumberContext, so if next is assigned more than once only the last one remains;
            /// use namedNumber() to read every entry.
            /// </summary>
            public IList<ISmiValue> value;
            public NamedNumberContext first;
            public NamedNumberContext next;
            public ITerminalNode LBRACE() { return GetToken(MibParser.LBRACE, 0); }
            public ITerminalNode RBRACE() { return GetToken(MibParser.RBRACE, 0); }
            /// <summary>
            /// Returns all NamedNumberContext children in source order. For { a(1), b(2), c(3) }
            /// this is three contexts, COMMA() gives two tokens, and namedNumber(3) returns null.
            /// </summary>
            public NamedNumberContext[] namedNumber() {
                return GetRuleContexts<NamedNumberContext>();
            }
            public NamedNumberContext namedNumber(int i) {
                return GetRuleContext<NamedNumberContext>(i);
            }
            /// <summary>
            /// The array is empty, not null, when there are no commas, for example when the list
            /// holds a single named number.
            /// </summary>
            public ITerminalNode[] COMMA() { return GetTokens(MibParser.COMMA); }
            public ITerminalNode COMMA(int i) {
                return GetToken(MibParser.COMMA, i);
            }
            public NamedNumberListContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 37; } }
        }

        public partial class ConstraintContext : ParserRuleContext
        {
            /// <summary>
            /// Constraint result. sizePart and rangePart are labeled children. Each accessor
            /// returns null when its kind of constraint is not among the children.
            /// </summary>
            public Constraint value;
            public SizeConstraintContext sizePart;
            public RangeConstraintContext rangePart;
            public ITerminalNode LPAREN() { return GetToken(MibParser.LPAREN, 0); }
            public ITerminalNode RPAREN() { return GetToken(MibParser.RPAREN, 0); }
            public SizeConstraintContext sizeConstraint() {
                return GetRuleContext<SizeConstraintContext>(0);
            }
            public RangeConstraintContext rangeConstraint() {
                return GetRuleContext<RangeConstraintContext>(0);
            }
            public ConstraintContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 38; } }
        }

        public partial class CharacterSetContext : ParserRuleContext
        {
            /// <summary>
            /// CharacterSet result. Fifteen accessors, one per keyword; to find the character set
            /// that was written, test them for a non-null result. Several accessors use literal
            /// token numbers that must match the lexer's vocabulary.
            /// </summary>
            public CharacterSet value;
            public ITerminalNode BMP_STRING() { return GetToken(80, 0); }
            public ITerminalNode GENERAL_STRING() { return GetToken(105, 0); }
            public ITerminalNode GENERALIZED_TIME() { return GetToken(106, 0); }
            public ITerminalNode GRAPHIC_STRING() { return GetToken(107, 0); }
            public ITerminalNode IA5_STRING() { return GetToken(108, 0); }
            public ITerminalNode ISO646_STRING() { return GetToken(MibParser.ISO646_STRING, 0); }
            public ITerminalNode NUMERIC_STRING() { return GetToken(MibParser.NUMERIC_STRING, 0); }
            public ITerminalNode PRINTABLE_STRING() { return GetToken(MibParser.PRINTABLE_STRING, 0); }
            public ITerminalNode TELETEX_STRING() { return GetToken(MibParser.TELETEX_STRING, 0); }
            public ITerminalNode T61_STRING() { return GetToken(MibParser.T61_STRING, 0); }
            public ITerminalNode UNIVERSAL_STRING() { return GetToken(MibParser.UNIVERSAL_STRING, 0); }
            public ITerminalNode UTF8_STRING() { return GetToken(MibParser.UTF8_STRING, 0); }
            public ITerminalNode VIDEOTEX_STRING() { return GetToken(MibParser.VIDEOTEX_STRING, 0); }
            public ITerminalNode VISIBLE_STRING() { return GetToken(MibParser.VISIBLE_STRING, 0); }
            public ITerminalNode UTC_TIME() { return GetToken(MibParser.UTC_TIME, 0); }
            public CharacterSetContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 39; } }
        }

        public partial class ElementTypeListContext : ParserRuleContext
        {
            /// <summary>
            /// The result list of ISmiType entries. first and next label ElementTypeContext
            /// children and choice labels a ChoiceTypeContext. Each label holds one node, so the
            /// array accessors below are what enumerate all of them.
            /// </summary>
            public IList<ISmiType> value;
            public ElementTypeContext first;
            public ChoiceTypeContext choice;
            public ElementTypeContext next;
            /// <summary>
            /// elementType() and choiceType() each keep their own source order, and elementType(i)
            /// counts only element children. Where choices and elements are interleaved, the two
            /// index series are independent.
            /// </summary>
            public ElementTypeContext[] elementType() {
                return GetRuleContexts<ElementTypeContext>();
            }
            public ElementTypeContext elementType(int i) {
                return GetRuleContext<ElementTypeContext>(i);
            }
            public ITerminalNode[] COMMA() { return GetTokens(MibParser.COMMA); }
            public ITerminalNode COMMA(int i) {
                return GetToken(MibParser.COMMA, i);
            }
            /// <summary>
            /// Returns every ChoiceTypeContext child in order. The array is empty when the list
            /// holds no choice types.
            /// </summary>
            public ChoiceTypeContext[] choiceType() {
                return GetRuleContexts<ChoiceTypeContext>();
            }
            public ChoiceTypeContext choiceType(int i) {
                return GetRuleContext<ChoiceTypeContext>(i);
            }
            public ElementTypeListContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 40; } }
        }

        public partial class TagContext : ParserRuleContext
        {
            /// <summary>
            /// Tag result. classPart is the optional tag class and numberPart the class number
            /// inside the brackets. tagClass() returns null when no class keyword was given.
            /// </summary>
            public Tag value;
            public TagClassContext classPart;
            public ClassNumberContext numberPart;
            public ITerminalNode LBRACKET() { return GetToken(MibParser.LBRACKET, 0); }
            public ITerminalNode RBRACKET() { return GetToken(MibParser.RBRACKET, 0); }
            public ClassNumberContext classNumber() {
                return GetRuleContext<ClassNumberContext>(0);
            }
            public TagClassContext tagClass() {
                return GetRuleContext<TagClassContext>(0);
            }
            public TagContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 41; } }
        }

        public partial class TagClassContext : ParserRuleContext
        {
            /// <summary>
            /// Tag class: the result is read from whichever of UNIVERSAL, APPLICATION or PRIVATE is
            /// non-null. This class has no value field.
            /// </summary>
            public ITerminalNode UNIVERSAL() { return GetToken(MibParser.UNIVERSAL, 0); }
            public ITerminalNode APPLICATION() { return GetToken(74, 0); }
            public ITerminalNode PRIVATE() { return GetToken(MibParser.PRIVATE, 0); }
            public TagClassContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 42; } }
        }

        public partial class ClassNumberContext : ParserRuleContext
        {
            /// <summary>
            /// ClassNumber result. A class number is held either as the labeled numberToken or as
            /// the definedValuePart sub-rule, so consumers should check NUMBER() and definedValue()
            /// for null to see which form occurred.
            /// </summary>
            public ClassNumber value;
            public IToken numberToken;
            public DefinedValueContext definedValuePart;
            public ITerminalNode NUMBER() { return GetToken(MibParser.NUMBER, 0); }
            public DefinedValueContext definedValue() {
                return GetRuleContext<DefinedValueContext>(0);
            }
            public ClassNumberContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 43; } }
        }

        public partial class OperationMacroContext : ParserRuleContext
        {
            /// <summary>
            /// OperationMacro result. argumentName/argumentType and resultName/resultType are
            /// labeled pairs. errors and linkedOperations are the labeled error list and
            /// linked-operation list.
            /// </summary>
            public OperationMacro value;
            public IToken argumentName;
            public TypeContext argumentType;
            public IToken resultName;
            public TypeContext resultType;
            public ErrorListContext errors;
            public LinkedOperationListContext linkedOperations;
            public ITerminalNode OPERATION() { return GetToken(MibParser.OPERATION, 0); }
            public ITerminalNode ARGUMENT() { return GetToken(73, 0); }
            public ITerminalNode RESULT() { return GetToken(MibParser.RESULT, 0); }
            public ITerminalNode ERRORS() { return GetToken(97, 0); }
            /// <summary>
            /// LBRACE and RBRACE come as arrays because this rule can hold more than one braced
            /// part; LBRACE(i) returns the i-th brace token or null past the end.
            /// </summary>
            public ITerminalNode[] LBRACE() { return GetTokens(MibParser.LBRACE); }
            public ITerminalNode LBRACE(int i) {
                return GetToken(MibParser.LBRACE, i);
            }
            public ITerminalNode[] RBRACE() { return GetTokens(MibParser.RBRACE); }
            public ITerminalNode RBRACE(int i) {
                return GetToken(MibParser.RBRACE, i);
            }
            public ITerminalNode LINKED() { return GetToken(MibParser.LINKED, 0); }
            /// <summary>
            /// type(i) counts TypeContext children in source order, so type(0) is whichever type
            /// clause appears first. The labeled argumentType and resultType fields do not depend
            /// on that order.
            /// </summary>
            public TypeContext[] type() {
                return GetRuleContexts<TypeContext>();
            }
            public TypeContext type(int i) {
                return GetRuleContext<TypeContext>(i);
            }
            /// <summary>
            /// IDENTIFIER(i) likewise counts only identifier tokens. With both an argument name and
            /// a result name, IDENTIFIER(0) is the earlier of the two in the text.
            /// </summary>
            public ITerminalNode[] IDENTIFIER() { return GetTokens(MibParser.IDENTIFIER); }
            public ITerminalNode IDENTIFIER(int i) {
                return GetToken(MibParser.IDENTIFIER, i);
            }
            public ErrorListContext errorList() {
                return GetRuleContext<ErrorListContext>(0);
            }
            public LinkedOperationListContext linkedOperationList() {
                return GetRuleContext<LinkedOperationListContext>(0);
            }
            public OperationMacroContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 44; } }
        }

        public partial class ErrorMacroContext : ParserRuleContext
        {
            /// <summary>
            /// ErrorMacro result. parameterName and parameterType are the labeled identifier and
            /// type of the PARAMETER part; they stay null unless parsing assigns them.
            /// </summary>
            public ErrorMacro value;
            public IToken parameterName;
            public TypeContext parameterType;
            public ITerminalNode ERROR() { return GetToken(96, 0); }
            public ITerminalNode PARAMETER() { return GetToken(MibParser.PARAMETER, 0); }
            public TypeContext type() {
                return GetRuleContext<TypeContext>(0);
            }
            public ITerminalNode IDENTIFIER() { return GetToken(MibParser.IDENTIFIER, 0); }
            public ErrorMacroContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 45; } }
        }

        public partial class MacroTypeContext : ParserRuleContext
        {
            /// <summary>
            /// Holds the built macro as an ISmiType. There are twelve labeled fields, one per macro
            /// kind, so a consumer finds the macro that was parsed by checking which accessor or
            /// label is non-null.
            /// </summary>
            public ISmiType value;
            public OperationMacroContext operation;
            public ErrorMacroContext error;
            public ObjectTypeMacroContext objectType;
            public ModuleIdentityMacroContext moduleIdentity;
            public ObjectIdentityMacroContext objectIdentity;
            public NotificationTypeMacroContext notificationType;
            public TextualConventionMacroContext textualConvention;
            public ObjectGroupMacroContext objectGroup;
            public NotificationGroupMacroContext notificationGroup;
            public ModuleComplianceMacroContext moduleCompliance;
            public AgentCapabilitiesMacroContext agentCapabilities;
            public TrapTypeMacroContext trapType;
            /// <summary>
            /// Each accessor returns the first child of its macro type, or null. A given macro-type
            /// node is expected to carry only one of these.
            /// </summary>
            public OperationMacroContext operationMacro() {
                return GetRuleContext<OperationMacroContext>(0);
            }
            public ErrorMacroContext errorMacro() {
                return GetRuleContext<ErrorMacroContext>(0);
            }
            public ObjectTypeMacroContext objectTypeMacro() {
                return GetRuleContext<ObjectTypeMacroContext>(0);
            }
            public ModuleIdentityMacroContext moduleIdentityMacro() {
                return GetRuleContext<ModuleIdentityMacroContext>(0);
            }
            public ObjectIdentityMacroContext objectIdentityMacro() {
                return GetRuleContext<ObjectIdentityMacroContext>(0);
            }
            public NotificationTypeMacroContext notificationTypeMacro() {
                return GetRuleContext<NotificationTypeMacroContext>(0);
            }
            public TextualConventionMacroContext textualConventionMacro() {
                return GetRuleContext<TextualConventionMacroContext>(0);
            }
            public ObjectGroupMacroContext objectGroupMacro() {
                return GetRuleContext<ObjectGroupMacroContext>(0);
            }
            public NotificationGroupMacroContext notificationGroupMacro() {
                return GetRuleContext<NotificationGroupMacroContext>(0);
            }
            public ModuleComplianceMacroContext moduleComplianceMacro() {
                return GetRuleContext<ModuleComplianceMacroContext>(0);
            }
            public AgentCapabilitiesMacroContext agentCapabilitiesMacro() {
                return GetRuleContext<AgentCapabilitiesMacroContext>(0);
            }
            public TrapTypeMacroContext trapTypeMacro() {
                return GetRuleContext<TrapTypeMacroContext>(0);
            }
            public MacroTypeContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 46; } }
        }

        public partial class MacroKeywordContext : ParserRuleContext
        {
            /// <summary>
            /// Macro keyword: this rule exposes no accessors or fields of its own, only its rule
            /// number 47. Its text is read from the inherited child list.
            /// </summary>
            public MacroKeywordContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 47; } }
        }

        public partial class ObjectTypeMacroContext : ParserRuleContext
        {
            /// <summary>
            /// ObjectTypeMacro result. The labels below capture each optional clause separately,
            /// because several clauses share a child type and could not be told apart by position
            /// alone.
            /// </summary>
            public ObjectTypeMacro value;
            public SyntaxTypeContext syntaxPart;
            public IToken unitsToken;
            public AccessContext accessPart;
            public PibAccessContext pibAccessPart;
            /// <summary>
            /// pibReferencesValue, pibTagValue, augmentsValue, extendsValue, pibIndexValue,
            /// objectValue and assignedValue are all SmiValueContext. Only the labels say which
            /// clause each value came from.
            /// </summary>
            public SmiValueContext pibReferencesValue;
            public SmiValueContext pibTagValue;
            public StatusContext statusPart;
            public IToken descriptionToken;
            /// <summary>
            /// firstInstallError and nextInstallError each hold a single InstallErrorContext; the
            /// installError() array returns every install error in order.
            /// </summary>
            public InstallErrorContext firstInstallError;
            public InstallErrorContext nextInstallError;
            public IToken referenceToken;
            public IndexListContext indexPart;
            public DefValContext defValPart;
            public SmiValueContext augmentsValue;
            public SmiValueContext extendsValue;
            public SmiValueContext pibIndexValue;
            public SmiValueContext objectValue;
            public IdentifierListContext uniquenessPart;
            public SmiValueContext assignedValue;
            public StatusContext status() {
                return GetRuleContext<StatusContext>(0);
            }
            public SyntaxTypeContext syntaxType() {
                return GetRuleContext<SyntaxTypeContext>(0);
            }
            /// <summary>
            /// Brace tokens are returned as arrays because several clauses in this macro are
            /// braced. The i-th brace depends on which clauses are present.
            /// </summary>
            public ITerminalNode[] LBRACE() { return GetTokens(MibParser.LBRACE); }
            public ITerminalNode LBRACE(int i) {
                return GetToken(MibParser.LBRACE, i);
            }
            public ITerminalNode[] RBRACE() { return GetTokens(MibParser.RBRACE); }
            public ITerminalNode RBRACE(int i) {
                return GetToken(MibParser.RBRACE, i);
            }
            public ITerminalNode DESCRIPTION() { return GetToken(92, 0); }
            /// <summary>
            /// QUOTED_STRING(i) counts strings in source order. The labeled descriptionToken,
            /// unitsToken and referenceToken give each clause's token without counting positions.
            /// </summary>
            public ITerminalNode[] QUOTED_STRING() { return GetTokens(MibParser.QUOTED_STRING); }
            public ITerminalNode QUOTED_STRING(int i) {
                return GetToken(MibParser.QUOTED_STRING, i);
            }
            /// <summary>
            /// smiValue(i) counts every SmiValueContext child in source order whatever its clause.
            /// If two values appear, smiValue(0) is the earlier one; use the labeled fields to know
            /// what each value means.
            /// </summary>
            public SmiValueContext[] smiValue() {
                return GetRuleContexts<SmiValueContext>();
            }
            public SmiValueContext smiValue(int i) {
                return GetRuleContext<SmiValueContext>(i);
            }
            public InstallErrorContext[] installError() {
                return GetRuleContexts<InstallErrorContext>();
            }
            public InstallErrorContext installError(int i) {
                return GetRuleContext<InstallErrorContext>(i);
            }
            public IndexListContext indexList() {
                return GetRuleContext<IndexListContext>(0);
            }
            public DefValContext defVal() {
                return GetRuleContext<DefValContext>(0);
            }
            public AccessContext access() {
                return GetRuleContext<AccessContext>(0);
            }
            public PibAccessContext pibAccess() {
                return GetRuleContext<PibAccessContext>(0);
            }
            /// <summary>
            /// IDENTIFIER(i) counts only identifier tokens that are direct children, not
            /// identifiers nested inside sub-rules such as syntaxType() or indexList().
            /// </summary>
            public ITerminalNode[] IDENTIFIER() { return GetTokens(MibParser.IDENTIFIER); }
            public ITerminalNode IDENTIFIER(int i) {
                return GetToken(MibParser.IDENTIFIER, i);
            }
            public IdentifierListContext identifierList() {
                return GetRuleContext<IdentifierListContext>(0);
            }
            public ObjectTypeMacroContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 48; } }
        }

        public partial class AccessContext : ParserRuleContext
        {
            /// <summary>
            /// Access result derived from the labeled accessToken. The rule holds one IDENTIFIER,
            /// so accessToken and IDENTIFIER() are expected to refer to the same token.
            /// </summary>
            public Access value;
            public IToken accessToken;
            public ITerminalNode IDENTIFIER() { return GetToken(MibParser.IDENTIFIER, 0); }
            public AccessContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 49; } }
        }

        public partial class PibAccessContext : ParserRuleContext
        {
            /// <summary>
            /// PibAccess result, shaped like AccessContext: one IDENTIFIER, captured as
            /// accessToken.
            /// </summary>
            public PibAccess value;
            public IToken accessToken;
            public ITerminalNode IDENTIFIER() { return GetToken(MibParser.IDENTIFIER, 0); }
            public PibAccessContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 50; } }
        }

        public partial class StatusContext : ParserRuleContext
        {
            /// <summary>
            /// EntityStatus result. statusToken is the labeled identifier from which the status is
            /// read.
            /// </summary>
            public EntityStatus value;
            public IToken statusToken;
            public ITerminalNode IDENTIFIER() { return GetToken(MibParser.IDENTIFIER, 0); }
            public StatusContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 51; } }
        }

        public partial class IndexListContext : ParserRuleContext
        {
            /// <summary>
            /// The result list of Index entries. first and next label single IndexContext children;
            /// index() returns all of them in order, for example two entries for { a, b }.
            /// </summary>
            public IList<Index> value;
            public IndexContext first;
            public IndexContext next;
            public ITerminalNode LBRACE() { return GetToken(MibParser.LBRACE, 0); }
            public ITerminalNode RBRACE() { return GetToken(MibParser.RBRACE, 0); }
            public IndexContext[] index() {
                return GetRuleContexts<IndexContext>();
            }
            public IndexContext index(int i) {
                return GetRuleContext<IndexContext>(i);
            }
            public ITerminalNode[] COMMA() { return GetTokens(MibParser.COMMA); }
            public ITerminalNode COMMA(int i) {
                return GetToken(MibParser.COMMA, i);
            }
            public IndexListContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 52; } }
        }

        public partial class IndexContext : ParserRuleContext
        {
            /// <summary>
            /// Index result, built from the labeled indexValue, which is the single SmiValueContext
            /// child.
            /// </summary>
            public Index value;
            public SmiValueContext indexValue;
            public SmiValueContext smiValue() {
                return GetRuleContext<SmiValueContext>(0);
            }
            public IndexContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 53; } }
        }

        public partial class DefValContext : ParserRuleContext
        {
            /// <summary>
            /// The default value as an ISmiValue. defaultValue labels the SmiValueContext between
            /// the braces.
            /// </summary>
            public ISmiValue value;
            public SmiValueContext defaultValue;
            public ITerminalNode LBRACE() { return GetToken(MibParser.LBRACE, 0); }
            public ITerminalNode RBRACE() { return GetToken(MibParser.RBRACE, 0); }
            public SmiValueContext smiValue() {
                return GetRuleContext<SmiValueContext>(0);
            }
            public DefValContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 54; } }
        }

        public partial class NamedBitListContext : ParserRuleContext
        {
            /// <summary>
            /// The result list of NamedBit entries. first and next label single NamedBitContext
            /// children; namedBit() lists all of them and COMMA() has one fewer entry than the
            /// number of bits.
            /// </summary>
            public IList<NamedBit> value;
            public NamedBitContext first;
            public NamedBitContext next;
            public ITerminalNode LBRACE() { return GetToken(MibParser.LBRACE, 0); }
            public ITerminalNode RBRACE() { return GetToken(MibParser.RBRACE, 0); }
            public NamedBitContext[] namedBit() {
                return GetRuleContexts<NamedBitContext>();
            }
            public NamedBitContext namedBit(int i) {
                return GetRuleContext<NamedBitContext>(i);
            }
            public ITerminalNode[] COMMA() { return GetTokens(MibParser.COMMA); }
            public ITerminalNode COMMA(int i) {
                return GetToken(MibParser.COMMA, i);
            }
            public NamedBitListContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 55; } }
        }

        public partial class IdentifierListContext : ParserRuleContext
        {
            /// <summary>
            /// The result list of identifier strings. Here first and next are raw tokens rather
            /// than rule nodes, so their text is read from IToken directly.
            /// </summary>
            public IList<string> value;
            public IToken first;
            public IToken next;
            public ITerminalNode LBRACE() { return GetToken(MibParser.LBRACE, 0); }
            public ITerminalNode RBRACE() { return GetToken(MibParser.RBRACE, 0); }
            public ITerminalNode[] IDENTIFIER() { return GetTokens(MibParser.IDENTIFIER); }
            public ITerminalNode IDENTIFIER(int i) {
                return GetToken(MibParser.IDENTIFIER, i);
            }
            public ITerminalNode[] COMMA() { return GetTokens(MibParser.COMMA); }
            public ITerminalNode COMMA(int i) {
                return GetToken(MibParser.COMMA, i);
            }
            public IdentifierListContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 56; } }
        }

        public partial class InstallErrorContext : ParserRuleContext
        {
            /// <summary>
            /// Install error: wraps one NamedBit. bit labels the NamedBitContext child that
            /// supplies the value.
            /// </summary>
            public NamedBit value;
            public NamedBitContext bit;
            public NamedBitContext namedBit() {
                return GetRuleContext<NamedBitContext>(0);
            }
            public InstallErrorContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 57; } }
        }

        public partial class ModuleIdentityMacroContext : ParserRuleContext
        {
            /// <summary>
            /// ModuleIdentityMacro result. lastUpdated, organization, contactInfo and description
            /// are labeled tokens, so consumers do not have to depend on positions in
            /// QUOTED_STRING().
            /// </summary>
            public ModuleIdentityMacro value;
            public CategoriesContext categoriesPart;
            public IToken lastUpdated;
            public IToken organization;
            public IToken contactInfo;
            public IToken description;
            public RevisionContext revisionPart;
            public ITerminalNode[] QUOTED_STRING() { return GetTokens(MibParser.QUOTED_STRING); }
            public ITerminalNode QUOTED_STRING(int i) {
                return GetToken(MibParser.QUOTED_STRING, i);
            }
            public ITerminalNode LBRACE() { return GetToken(MibParser.LBRACE, 0); }
            public ITerminalNode RBRACE() { return GetToken(MibParser.RBRACE, 0); }
            public CategoriesContext categories() {
                return GetRuleContext<CategoriesContext>(0);
            }
            /// <summary>
            /// revision() returns every RevisionContext in source order and is empty when no
            /// revision is given. revisionPart holds only one of them.
            /// </summary>
            public RevisionContext[] revision() {
                return GetRuleContexts<RevisionContext>();
            }
            public RevisionContext revision(int i) {
                return GetRuleContext<RevisionContext>(i);
            }
            public ModuleIdentityMacroContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 58; } }
        }

        public partial class RevisionContext : ParserRuleContext
        {
            /// <summary>
            /// Revision result. date and description are labeled tokens, both also reachable
            /// through QUOTED_STRING(i) as indexes 0 and 1 when both occur.
            /// </summary>
            public Revision value;
            public IToken date;
            public IToken description;
            public ITerminalNode[] QUOTED_STRING() { return GetTokens(MibParser.QUOTED_STRING); }
            public ITerminalNode QUOTED_STRING(int i) {
                return GetToken(MibParser.QUOTED_STRING, i);
            }
            public RevisionContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 59; } }
        }

        public partial class CategoriesContext : ParserRuleContext
        {
            /// <summary>
            /// Categories result. all is a labeled token for the single-identifier form; first and
            /// next label CategoryContext children of the list form. IDENTIFIER() returns null when
            /// the list form was written.
            /// </summary>
            public Categories value;
            public IToken all;
            public CategoryContext first;
            public CategoryContext next;
            public ITerminalNode IDENTIFIER() { return GetToken(MibParser.IDENTIFIER, 0); }
            public CategoryContext[] category() {
                return GetRuleContexts<CategoryContext>();
            }
            public CategoryContext category(int i) {
                return GetRuleContext<CategoryContext>(i);
            }
            public ITerminalNode[] COMMA() { return GetTokens(MibParser.COMMA); }
            public ITerminalNode COMMA(int i) {
                return GetToken(MibParser.COMMA, i);
            }
            public CategoriesContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 60; } }
        }

        public partial class CategoryContext : ParserRuleContext
        {
            /// <summary>
            /// Category: wraps one NamedBit. It has the same shape as InstallErrorContext but its
            /// own rule number.
            /// </summary>
            public NamedBit value;
            public NamedBitContext bit;
            public NamedBitContext namedBit() {
                return GetRuleContext<NamedBitContext>(0);
            }
            public CategoryContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 61; } }
        }

        public partial class ObjectIdentityMacroContext : ParserRuleContext
        {
            /// <summary>
            /// ObjectIdentityMacro result. statusClause labels the StatusPartContext. description
            /// and reference are labeled tokens; reference stays null unless parsing assigns it.
            /// </summary>
            public ObjectIdentityMacro value;
            public StatusPartContext statusClause;
            public IToken description;
            public IToken reference;
            public StatusPartContext statusPart() {
                return GetRuleContext<StatusPartContext>(0);
            }
            public ITerminalNode[] QUOTED_STRING() { return GetTokens(MibParser.QUOTED_STRING); }
            public ITerminalNode QUOTED_STRING(int i) {
                return GetToken(MibParser.QUOTED_STRING, i);
            }
            public ObjectIdentityMacroContext(ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            public override int RuleIndex { get { return 62; } }
        }
    }
}
