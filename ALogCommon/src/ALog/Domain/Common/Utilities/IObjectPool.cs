/*
 * Pools values from a data source: Intern stores an input and returns the accumulated instance for
 * callers to use.
 */
namespace ALog.Domain.Common.Utilities
{
    public interface IObjectPool<T>
    {
        /// <summary>
        /// データソースから取得した文字列を蓄積する。蓄積された文字列を呼び出し元が使用する
        /// </summary>
        /// <param name="input">データストアから取得した文字列</param>
        /// <returns>蓄積されている文字列</returns>
        T Intern(T input);
    }
}
