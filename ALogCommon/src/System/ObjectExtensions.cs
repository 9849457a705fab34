/*
 * Gathers general-purpose extensions: deep cloning through DeepCloner, reading an attribute from
 * an enum member, mapping enum names to numbers, case-insensitive and NFKC string helpers, and
 * exception helpers. The exception formatters walk the InnerException chain recursively and reuse
 * ToDisplayData, which relies on DictionaryEntry.ToDisplay and ConcatWith. AddData and WithData
 * attach key/value context to an exception before it is thrown or formatted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Force.DeepCloner;
using System.Xml.Serialization;
using System.Globalization;


namespace System
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// The clone is made from the runtime object and then cast, so T must be that object's type
        /// or a base of it, or the cast throws.
        /// </summary>
        public static T DeepCopy<T>(this object data)
        {
            return (T)data.DeepClone();
        }
    }

    public static class EnumExtensions
    {
        /// <summary>
        /// Finds the enum field by the value's name and returns default(T) when that member has no
        /// T attribute; inherited attributes are not searched because inherit is false.
        /// </summary>
        public static T GetAttribute<T>(this Enum value) =>
            value.GetType().GetField(value.ToString())
                .GetCustomAttributes(typeof(T), false)
                .Cast<T>()
                .FirstOrDefault();
    }

    public class EnumList
    {
        /// <summary>
        /// For a struct that is not an enum the dictionary stays empty instead of throwing; each
        /// member name maps to its value converted to int.
        /// </summary>
        public static Dictionary<string, int> Of<T>()
            where T : struct
        {
            var type = typeof(T);
            var enumerateValues = new Dictionary<string, int>();
            if (type.IsEnum)
            {
                foreach (var value in Enum.GetValues(type))
                {
                    enumerateValues.Add(value.ToString(), Convert.ToInt32(value));
                }
            }
            return enumerateValues;
        }
    }

    public static class StringExtensions
    {
        /// <summary>
        /// string.Compare accepts nulls, so two nulls count as equal, and the comparison uses the
        /// current culture, unlike the invariant culture used by the two methods below.
        /// </summary>
        public static bool EqualsCI(this string me, string other)
        {
            return string.Compare(me, other, ignoreCase: true) == 0;
        }
        public static bool StartsWithCI(this string me, string value)
        {
            return me.StartsWith(value, true, CultureInfo.InvariantCulture);
        }
        public static bool EndsWithCI(this string me, string value)
        {
            return me.EndsWith(value, true, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Folds compatibility forms, for example full-width digits into ASCII digits; when
        /// Normalize throws ArgumentException on invalid text, the input is returned unchanged.
        /// </summary>
        public static string NormalizeNfkc(this string me)
        {
            try
            {
                return me.Normalize(NormalizationForm.FormKC);
            }
            catch (ArgumentException)
            {
                return me;
            }
        }
    }

    public static class ExceptionExtension
    {
        /// <summary>
        /// Each Data entry becomes "key=value" and entries are joined with "; ", so two entries
        /// give "API=Open; ErrorCode=5".
        /// </summary>
        public static string ToDisplayData(this Exception ex)
        {
            return ex.Data.Cast<DictionaryEntry>()
                          .Select(de => de.ToDisplay())
                          .ConcatWith("; ");
        }

        /// <summary>
        /// If the outer exception has Data, the whole chain is formatted from it. Otherwise
        /// formatting starts at the inner exception and leaves out the outer message. An exception
        /// with neither yields an empty string.
        /// </summary>
        public static string ToRecursiveExtraInfo(this Exception ex)
        {
            if (ex.Data != null && ex.Data.Count > 0)
            {
                return ToRecursiveMessage(ex);
            }
            else if (ex.InnerException != null)
            {
                return ToRecursiveMessage(ex.InnerException);
            }
            return "";
        }

        /// <summary>
        /// Builds "outer (Data: ...) ---&gt; inner ---&gt; innermost" by appending each level's
        /// message and recursing until InnerException is null.
        /// </summary>
        public static string ToRecursiveMessage(this Exception ex)
        {
            var str = ex.Message;

            if (ex.Data != null && ex.Data.Count > 0)
            {
                str += "  (Data: " + ToDisplayData(ex) + ")";
            }
            if (ex.InnerException == null)
            {
                return str;
            }

            str += " ---> " + ToRecursiveMessage(ex.InnerException);
            return str;
        }

        /// <summary>
        /// 例外オブジェクトを、デフォルトの ToString() とは形式の異なる文字列に変換します。
        /// </summary>
        public static string ToDetailString(this Exception ex)
        {
            // Order is: type name, ": message" only when the message is non-empty, Data, the inner
            // chain closed by an end marker line, then this level's stack trace. An exception that
            // was never thrown has a null StackTrace and skips that part.
            var str = string.IsNullOrEmpty(ex.Message) ? ex.GetType().ToString() : ex.GetType().ToString() + ": " + ex.Message;

            if (ex.Data != null && ex.Data.Count > 0)
            {
                str += "  (Data: " + ToDisplayData(ex) + ")";
            }
            if (ex.InnerException != null)
            {
                str += " ---> " + ToDetailString(ex.InnerException) + Environment.NewLine + "   --- End of inner exception stack ---";
            }
            if (ex.StackTrace != null)
            {
                str += Environment.NewLine + ex.StackTrace;
            }
            return str;
        }

        public static int GetHResult(this Exception ex)
        {
            return ex.HResult;
        }

        /// <summary>
        /// Overwrites an existing key, because IDictionary.Add would throw on a duplicate.
        /// </summary>
        public static void AddData(this Exception ex, object key, object value)
        {
            if (ex.Data.Contains(key))
            {
                ex.Data[key] = value;
            }
            else
            {
                ex.Data.Add(key, value);
            }
        }

        /// <summary>
        /// Returns the same instance so context can be attached inline, as in throw
        /// ex.WithData(key, value).
        /// </summary>
        public static Exception WithData(this Exception ex, object key, object value)
        {
            ex.AddData(key, value);
            return ex;
        }
    }
}
