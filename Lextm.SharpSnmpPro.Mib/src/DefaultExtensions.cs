/*
 * Maps an SNMP numeric value's type to the lowest or highest value that type can hold, returned as
 * a number literal. Types other than Integer32, Counter32, Counter64 and Gauge32 throw
 * InvalidOperationException.
 */
using System;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpPro.Mib;

namespace Lextm.SharpSnmpPro.Mib
{
    internal static class DefaultExtensions
    {
        /// <summary>
        /// Only the type code of input matters, not its value: a Counter32 holding 7 still yields
        /// 4294967295.
        /// </summary>
        public static ISmiValue Max(this ISnmpData input)
        {
            if (input.TypeCode == SnmpType.Integer32)
            {
                return new NumberLiteralValue(int.MaxValue);
            }

            if (input.TypeCode == SnmpType.Counter32)
            {
                return new NumberLiteralValue(uint.MaxValue);
            }

            if (input.TypeCode == SnmpType.Counter64)
            {
                return new NumberLiteralValue(ulong.MaxValue);
            }

            if (input.TypeCode == SnmpType.Gauge32)
            {
                return new NumberLiteralValue(uint.MaxValue);
            }

            throw new InvalidOperationException(Strings.UnknownTypeInMaxExpression + input.GetType().FullName);
        }

        /// <summary>
        /// Integer32 yields -2147483648; the three unsigned types start at zero.
        /// </summary>
        public static ISmiValue Min(this ISnmpData input)
        {
            if (input.TypeCode == SnmpType.Integer32)
            {
                return new NumberLiteralValue(int.MinValue);
            }

            if (input.TypeCode == SnmpType.Counter32)
            {
                return new NumberLiteralValue(0);
            }

            if (input.TypeCode == SnmpType.Counter64)
            {
                return new NumberLiteralValue(0UL);
            }

            if (input.TypeCode == SnmpType.Gauge32)
            {
                return new NumberLiteralValue(0);
            }

            throw new InvalidOperationException(Strings.UnknownTypeInMaxExpression + input.GetType().FullName);
        }
    }
}
