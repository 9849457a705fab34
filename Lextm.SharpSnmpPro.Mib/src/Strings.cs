/*
 * Texts of the library's messages and fixed tokens (a resource class written from the keys its
 * callers use).
 */
namespace Lextm.SharpSnmpPro.Mib
{
    internal static class Strings
    {
        /// <summary>
        /// The value is only the word "token", not a sentence, unlike the other messages here.
        /// </summary>
        public const string TokenCannotBeNull = "token";
        public const string SymbolStar = "*";
        public const string SymbolAssignment = "::=";
        public const string SymbolLeftBrace = "{";
        public const string SymbolRightBrace = "}";
        public const string SymbolLeftBracket = "[";
        public const string SymbolDoubleQuotes = "\"";
        public const string UnknownTypeInAssertExpression = "Unknown type in assert expression: ";
        public const string UnknownTypeInMaxExpression = "Unknown type in MAX/MIN expression: ";
        public const string VersionSpecificationIn1NotFoundIn1 = "Definition ";
        public const string DefinitionIn2NotFoundIn2 = " used in ";
        public const string NotFound = " is not found.";
        public const string MacroTypeNameIsMissing = "An object of a notification is not a name: ";
        public const string VariableIsMissing = "Object ";
        public const string InNotification = " is not found, in notification ";
        public const string InvalidUnion = "Only one of BAR, UNION and INTERSECT can be set.";
        public const string TypeIn = "Type ";
        public const string Description = "DESCRIPTION";
        public const string DisplayHint = "DISPLAY-HINT ";
        public const string Status = "STATUS ";
        public const string Syntax = "SYNTAX ";
        public const string TimeTicks1 = "TimeTicks";
        /// <summary>
        /// Validator.Validate builds entity.Name + this + parent?.Name, as "ifIndex: parent not
        /// found: ifEntry"; with a null parent the text ends after the last colon and space.
        /// </summary>
        public const string ParentNotFound = ": parent not found: ";

        /// <summary>
        /// OidEntity.Validate splits a name at the first "!" with an ordinal search, so
        /// "IF-MIB!ifIndex" gives module IF-MIB and entity ifIndex, while a name without "!" has no
        /// module part.
        /// </summary>
        public static string NameSeparator() => "!";

        /// <summary>
        /// OidEntity.Validate and Validator.GetEntity append the unknown name right after this
        /// text, so the trailing space is its only separator.
        /// </summary>
        public static string UnknownEntityMessage() => "Unknown entity: ";

        public static string UnknownObjectIdentityMessage() => "Unknown object identity: ";

        /// <summary>
        /// {0} takes the type name, so formatting "DisplayString" gives "DisplayString ::= ".
        /// </summary>
        public static string GetTypeAssignmentFormat() => "{0} ::= ";
    }

    internal static class SmiConstant
    {
        internal static class Tokens
        {
            public const string OctetString = "OCTET STRING";
        }
    }

    /// <summary>
    /// A VARIATION clause of an AGENT-CAPABILITIES module.
    /// </summary>
    public class Variantion
    {
    }
}
