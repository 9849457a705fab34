/*
 * Contract for a type that yields selectable choice units, given a unit-of-work factory for any
 * data it must read.
 */
using System.Collections.Generic;

namespace ALog.Domain.Common
{
    /// <summary>
    /// 選択肢を列挙する型です。SelectableTextOptionSchemaAttribute.TypeChoice に指定します。
    /// </summary>
    public interface IChoiceEnumerable
    {
        IEnumerable<ChoiceUnit> EnumerateChoiceUnits(IUnitOfWorkFactory uowFactory);
    }
}
