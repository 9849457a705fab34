/*
 * Texts of the object tree's and registry's messages (a resource class written from the keys its
 * callers use).
 */
namespace Lextm.SharpSnmpPro.Mib.Properties
{
    /// <summary>
    /// The fragments carry their own spaces and punctuation and are joined by concatenation around
    /// names; only EntityIgnored_TypeAccessParent, Milliseconds and NodeImplicitlyCreated hold
    /// placeholders and go through string.Format.
    /// </summary>
    internal static class Resources
    {
        public const string ShouldImport = " imports the missing ";
        public const string Module = " module.";
        public const string ShouldUse = " uses ";
        public const string ImportedFrom = ", which is not defined in ";
        public const string ShouldNotUse = " must not import the symbol ";
        public const string ImportedFromModule = ".";
        public const string TypeAssignmentError = ": type assignment ";
        public const string CausedBy = " can't be expanded, caused by ";
        public const string Parenthesis = ": ";
        public const string Type = ": type ";
        public const string Entity = ": entity ";
        public const string DuplicateType = " is defined more than once.";
        public const string DuplicateModule = " is defined again in ";
        public const string EntityIgnored_TypeAccessParent = "An unnamed entity with value {0} under {1} is ignored.";
        /// <summary>
        /// These three fragments read as one sentence, " under ", " of module " and " is ignored.",
        /// with names placed between them.
        /// </summary>
        public const string EntityIgnored_NamedParent = " under ";
        public const string EntityIgnored_NamedParent1 = " of module ";
        public const string EntityIgnored_NamedParent2 = " is ignored.";
        public const string Milliseconds = "{0} assembled in {1} ms.";
        public const string NodeImplicitlyCreated = "Node {0}({1}) under {2} is created implicitly in module {3}.";
        /// <summary>
        /// ObjectRegistryBase.Compile throws a NotSupportedException with this text, and Import
        /// catches it, so every file name passed to Import ends up in FailedFiles with this
        /// message.
        /// </summary>
        public const string NoParser = "MIB files can't be compiled: the MIB parser is not part of this build.";
    }
}
