/*
 * Formats IsilonOutKinds flag combinations as a comma-separated list of member names, and tests
 * whether a value contains a given flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ALog.Domain.Common
{
    /// <summary>
    /// Isilonにつながるc_outkindsに関する拡張メソッドを提供します
    /// </summary>
    public static class IsilonOutKindsExtension
    {
        /// <summary>
        /// 文字列化します
        /// </summary>
        public static string ToDisplay(this IsilonOutKinds outKind)
        {
            // Each defined member whose bits are all set in outKind is named, in the order
            // Enum.GetValues returns them. A member valued 0, if one is defined, always matches,
            // because any value AND 0 equals 0.
            return Enum.GetValues(typeof(IsilonOutKinds))
                        .Cast<IsilonOutKinds>()
                        .Where(k => outKind.HasFlag(k))
                        .Select(k => k.ToString())
                        .ConcatWith(", ");
        }

        /// <summary>
        /// outKind の指定された flag が も っているかどうかを判定する
        /// </summary>
        public static bool HasFlag(this IsilonOutKinds value, IsilonOutKinds flag)
        {
            // All bits of flag must be set. For a value of A|B, flag A gives true, while flag A|C
            // gives false.
            return (value & flag) == flag;
        }
    }
}
