/*
 * Lists the kinds of input constraint a settings field can carry, from None (0) up to PortNumber
 * (11).
 */
namespace ALog.Domain.Common {
    using System;

    public enum OptionConstraintType
    {
        None = 0,

        RequiredLongText = 1,

        RequiredShortText = 2,

        Path = 3,

        CollectFileSavedDays = 4,

        Encoding = 5,

        DetailKeyName = 6,

        Char = 7,

        FreeText = 8,

        Delimiter = 9,

        Integer = 10,

        PortNumber = 11,

        GreaterThanOrEqualTo = 12,

        NaturalNumberOnly = 13
    }
}
