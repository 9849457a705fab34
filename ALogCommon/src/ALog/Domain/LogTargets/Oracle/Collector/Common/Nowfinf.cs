/*
 * Maps a file extension (ext) to the extension its file is renamed to (rnext).
 */
namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    public class Nowfinf
    {
        public string ext;

        public string rnext;

    }
}
