/*
 * Collects the errors, warnings and messages found while compiling, validating and assembling
 * modules. Each entry is kept as one line of text naming its file and position when known.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Lextm.SharpSnmpPro.Mib.Validation
{
    public enum ErrorCategory
    {
        MissingIndex,
        MissingVariable,
        MissingParent,
        MissingDependency,
        MissingImportedSymbol,
        ForbiddenImportedSymbol,
        TypeExpansionFailed,
        DuplicateTypes,
        DuplicateEntities,
        DuplicateModule,
        CompileFailed
    }

    public enum WarningCategory
    {
        IgnoredEntity,
        ImplicitNodeCreation,
        WrongIndexType,
        WrongImpliedIndex
    }

    public enum MessageCategory
    {
        Compiled,
        Assembled
    }

    /// <summary>
    /// Error, warning and message collector.
    /// </summary>
    public sealed class ErrorRegistry
    {
        /// <summary>
        /// The properties below return these lists themselves, so callers can add or clear entries
        /// directly, bypassing Format.
        /// </summary>
        private readonly List<string> _errors = new List<string>();
        private readonly List<string> _warnings = new List<string>();
        private readonly List<string> _messages = new List<string>();

        public IList<string> Errors => _errors;

        public IList<string> Warnings => _warnings;

        public IList<string> Messages => _messages;

        public void AddError(ErrorCategory category, string message, IConstruct construct = null, IConstruct related = null, string fileName = null)
        {
            // category.ToString() gives the enum member's name, such as "MissingParent", which
            // becomes the second field of the line.
            _errors.Add(Format(category.ToString(), message, construct, fileName));
        }

        public void AddWarning(WarningCategory category, string message, IConstruct construct = null, string fileName = null)
        {
            _warnings.Add(Format(category.ToString(), message, construct, fileName));
        }

        public void AddMessage(MessageCategory category, string message, IConstruct construct = null, string fileName = null)
        {
            _messages.Add(Format(category.ToString(), message, construct, fileName));
        }

        private static string Format(string category, string message, IConstruct construct, string fileName)
        {
            var file = fileName ?? construct?.Module?.FileName;
            var place = construct == null
                ? file
                : string.Format(CultureInfo.InvariantCulture, "{0}({1},{2})", file, construct.Line, construct.CharPositionInLine);
            return string.Format(CultureInfo.InvariantCulture, "{0}: {1}: {2}", place, category, message);
        }
    }
}
