/*
 * Exception for a load refused because the table's record count has reached its limit; the message
 * goes unchanged to System.Exception.
 */
namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// テーブルのレコード件数が上限に達しているため、ロードできないことを表す例外。
    /// </summary>
    public class GrnTableRowsLimitOverException : System.Exception
    {
        public GrnTableRowsLimitOverException(string message) : base(message) { }
    }
}
