/*
 * Builds a file name body from param.fmtdate as yyyyMMdd-HHmmssfff, a fixed 00000000 field and
 * param.ServerNo, joined by hyphens.
 */
using System.Linq;
using System.Text;

namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    public static class Ulibstr
    {
        public static string CreatFileNameBody(OraGetParam param)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(param.fmtdate.ToString("yyyyMMdd-HHmmssfff"));
            sb.Append("-").Append("00000000");
            sb.Append("-").Append(param.ServerNo);
            return sb.ToString();
        }

    }
}
