/*
 * Parses option metadata strings into OptionDataType, OptionConstraintType and OptionFlags.
 * Parsing ignores case, and text that does not match falls back to Undefined or None instead of
 * throwing.
 */
using System;
using System.Linq;

namespace ALog.Domain.Common
{
    /// <summary>
    /// DBなどから取得される設定情報のUtility
    /// </summary>
    public static class OptionSchemaUtil
    {
        /// <summary>
        /// 文字列からOptionDataTypeへの変換
        /// </summary>
        /// <param name="input">変換対象の文字列</param>
        /// <returns>変換されたOptionDataType</returns>
        public static OptionDataType ConvertStringToDataType(string input)
        {
            OptionDataType result;
            // Enum.TryParse also accepts numeric strings and returns false for null, which ends up
            // as Undefined.
            if (!Enum.TryParse<OptionDataType>(input, true, out result))
            {
                return OptionDataType.Undefined;
            }
            return result;
        }

        /// <summary>
        /// 文字列からデータ型の決定時に利用する制約条件への変換
        /// </summary>
        /// <param name="input">変換対象の文字列</param>
        /// <returns>変換されたOptionDataType</returns>
        public static OptionConstraintType ConvertStringToConstraintType(string input)
        {
            if (string.IsNullOrEmpty(input)) { return OptionConstraintType.None; }

            OptionConstraintType result;
            if (!Enum.TryParse<OptionConstraintType>(input, true, out result))
            {
                return OptionConstraintType.None;
            }

            return result;
        }

        /// <summary>
        /// 文字列からOptionFlagsへの変換
        /// </summary>
        /// <param name="input">変換対象の文字列</param>
        /// <returns>変換されたOptionDataType</returns>
        public static OptionFlags ConvertStringToOptionFlags(string input)
        {
            if (input == null) { return OptionFlags.None; }

            // Every flag name found anywhere in the input is ORed in, so names may be separated by
            // any characters, and a name contained inside another word also matches.
            return
                Enum.GetNames(typeof(OptionFlags))
                    .Where(a => input.ToLowerInvariant().Contains(a.ToLowerInvariant()))
                    .Select(a => (OptionFlags)Enum.Parse(typeof(OptionFlags), a))
                    .Aggregate(OptionFlags.None, (a, b) => a | b);
        }
    }
}
