namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// Groongaへ送るデータの MIME タイプ。
    /// </summary>
    public static class MIMEInfo
    {
        /// <summary>Apache Arrow ストリーミング形式</summary>
        public const string APACHEARROWCONTENT = "application/x-apache-arrow-streaming";
    }
}
