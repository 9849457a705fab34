/*
 * Renders an entry as Key=Value, for example API=Open, and returns an empty string if formatting
 * fails, which covers a throwing ToString on the key as well as the value.
 */
using System.Collections;

namespace System.Collections
{
    public static class DictionaryEntryExtensions
    {
        /// <summary>
        /// 指定された DictionaryEntry の Key/Value を どう表示するかを規定する。
        /// </summary>
        /// <para>Key=Value</para>
        /// <param name="de"></param>
        /// <returns></returns>
        public static string ToDisplay(this DictionaryEntry de)
        {
            try
            {
                return string.Format("{0}={1}", de.Key, de.Value);
            }
            catch
            {   // Value をToStringした際に例外が発生した。
                return "";
            }
        }
    }
}
