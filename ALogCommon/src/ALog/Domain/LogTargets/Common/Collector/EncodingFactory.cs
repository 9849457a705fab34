/*
 * Chooses the raw-log encoder for an encode type and sets up its folders. Apf puts a zip stage
 * inside an Apf stage, Zip and Static each build one encoder, and Undefined or any value not
 * listed falls back to Zip.
 */
using ALog.Domain.Common;
namespace ALog.Domain.LogTargets.Common.Collector
{
    public static class EncodingFactory
    {
        public static ITargetRawLogEncoder Create(string srcFolder, string dstFolder, StorageCheckConfig config, string tempFolder, bool appendExtension, EncodeType encodeType, ITargetRawLogMetaDataProvidable metaDataProvider = null)
        {
            switch (encodeType)
            {
                case EncodeType.Apf:
                    // The inner zip writes to tempFolder instead of dstFolder, so the Apf stage
                    // takes the zipped output from there and is the only one that writes to
                    // dstFolder.
                    return new ApfEncoding(new ZipEncoding(srcFolder, tempFolder, config, tempFolder, appendExtension, metaDataProvider), dstFolder, tempFolder);
                case EncodeType.Zip:
                    return new ZipEncoding(srcFolder, dstFolder, config, tempFolder, appendExtension, metaDataProvider);
                case EncodeType.Static:
                    return new StatisticEncoding(srcFolder, dstFolder, config, metaDataProvider);
                case EncodeType.Undefined:
                default:
                    return new ZipEncoding(srcFolder, dstFolder, config, tempFolder, appendExtension, metaDataProvider);
            }
        }
    }
}
