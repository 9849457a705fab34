/*
 * Reports how much raw log data was collected, taken from the encoder's source file size.
 */
using ALog.Domain.Common.Resources;

namespace ALog.Domain.LogTargets
{
    public class RawLogCollectorResult
    {
        EncodeResult EncodeResult { get; }

        public RawLogCollectorResult(EncodeResult encodeResult)
        {
            this.EncodeResult = encodeResult;
        }

        public long GetTotalCollectedSize()
        {
            return this.EncodeResult.EncodeSourceFilesSize;
        }

        public string GetDisplayCollectedSizeString()
        {
            // The size is divided by 1000 with truncation: 0 gives "0KB", 500 gives the localized
            // 1KB text, and 1999 gives "1KB".
            if (this.EncodeResult.EncodeSourceFilesSize > 0 && this.EncodeResult.EncodeSourceFilesSize < 1000)
                return new AppText(AppTextID.HubDaemon_CollectorResult_1KB, "1KB").ToString();

            return string.Format("{0}KB", this.EncodeResult.EncodeSourceFilesSize/1000);
        }
    }
}
