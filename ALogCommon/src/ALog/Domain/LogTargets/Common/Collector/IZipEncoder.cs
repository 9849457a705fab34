/*
 * Adds an Encode overload to the raw log encoder that takes the output extension and whether to
 * delete the source file.
 */
namespace ALog.Domain.LogTargets.Common.Collector
{
    public interface IZipEncoder : ITargetRawLogEncoder
    {
        /// <summary>
        /// 指定されたファイルタイプを基に、ログのエンコードを行います。
        /// </summary>
        /// <param name="outputExtension">出力ファイルの拡張子</param>
        EncodeResult Encode(string outputExtension, bool deleteSourceFile);
    }
}
