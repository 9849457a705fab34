/*
 * Mimics the ?. operator with extension methods. NullCond runs an action or evaluates a function
 * only when the receiver is not null. The function form returns default(TResult) for null, so a
 * null string with s => s.Length gives 0.
 */
using System;

namespace ALog
{
    /// <summary>
    /// Safe Navigation Operateの疑似実装を行う.
    /// より、分かりやすく見やすくなるって。。
    /// obj?.Method(); ⇒ obj.NullCond((t) => t.Method());
    /// result = obj?.Method(); ⇒  result = obj.NullCond((t) => t.Method());
    /// </summary>
    public static class PeudoNullConditionalOperatorsExtensions
    {

        /// <summary>
        /// ①
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="action"></param>
        public static void NullCond<T>(this T obj, Action<T> action)
        {
            // The cast to object lets the null test compile for an unconstrained T. Value types
            // other than an empty Nullable are never null here, so the action always runs for
            // them.
            if ((object)obj != null)
                action(obj);
        }

        /// <summary>
        /// ②
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="func"></param>
        public static TResult NullCond<TSource, TResult>(this TSource obj, Func<TSource, TResult> func)
        {
            return obj == null ? default(TResult) : func(obj);
        }
    }
}
