/*
 * Converts one cell of an Apache Arrow column into a boxed .NET value, with null for a missing
 * column or a null slot. String, timestamp and list columns go to their own helpers, and boolean
 * and integer or floating-point columns are read directly.
 */
using System;
using Apache.Arrow;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public partial class GrnDataReaderBaseArrowImplementation
    {
        private static partial class ValueGetter
        {
            /// <summary>
            /// Arrow の列から指定行の値を .NET の値として取り出す。null の場合は null を返す。
            /// </summary>
            public static object GetValue(int rowIndex, IArrowArray array)
            {
                // Because this check runs first, the typed GetValue calls below never see a null
                // slot.
                if (array == null || array.IsNull(rowIndex))
                {
                    return null;
                }

                // Each typed GetValue returns a nullable value, and boxing a nullable that has a
                // value yields the plain boxed value, e.g. a boxed int for Int32Array.
                switch (array)
                {
                    case StringArray a: return GetStringTypeValue(rowIndex, a);
                    case TimestampArray a: return GetTimeStampValue(rowIndex, a);
                    case ListArray a: return GetListTypeValue(rowIndex, a);
                    case BooleanArray a: return a.GetValue(rowIndex);
                    case Int8Array a: return a.GetValue(rowIndex);
                    case Int16Array a: return a.GetValue(rowIndex);
                    case Int32Array a: return a.GetValue(rowIndex);
                    case Int64Array a: return a.GetValue(rowIndex);
                    case UInt8Array a: return a.GetValue(rowIndex);
                    case UInt16Array a: return a.GetValue(rowIndex);
                    case UInt32Array a: return a.GetValue(rowIndex);
                    case UInt64Array a: return a.GetValue(rowIndex);
                    case FloatArray a: return a.GetValue(rowIndex);
                    case DoubleArray a: return a.GetValue(rowIndex);
                    // Any other array type, such as dates or decimals, throws
                    // NotSupportedException naming the Arrow type ID.
                    default: throw new NotSupportedException($"Arrow type {array.Data.DataType.TypeId} is not supported.");
                }
            }
        }
    }
}
