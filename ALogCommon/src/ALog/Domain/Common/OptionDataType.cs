/*
 * Tags the value type of a settings field; an unset field defaults to Undefined (0).
 */
namespace ALog.Domain.Common
{
    using System;

    public enum OptionDataType
    {
        Undefined = 0,

        Text = 1,

        SelectableText = 2,

        Bool = 3,

        Enum = 4,

        Number = 5,

        Class = 6,

        ObjectList = 7,

        DerivedClass = 8,

        AtomicVariableList = 9
    }
}
