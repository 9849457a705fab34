using ALog.Domain.LogTargets.Oracle.Collector.FILE;
using System;
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using ALog.Domain.Common;
using System.Text;

namespace ALog.Domain.LogTargets.Oracle.Collector
{
    /// <summary>
    /// CUT File Output Processing Class
    /// </summary>
    public class AlogLogCut
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="param">Getting Parameter</param>
        /// <param name="enc">Xml Encoding Object</param>
        public AlogLogCut(OraGetParam param, Encoding enc)
        {
            mParam = param;
            mXmlEnc = enc;
        }

        /// <summary>
        /// Trace File Cut Processing
        /// </summary>
        /// <param name="filename">Trace File Name</param>
        /// <param name="seekitem">SeekInfo instance</param>
        public void LogCutSub(string filename, SeekItem seekitem)
        {
            //If it is empty File, no processing
            if ((new System.IO.FileInfo(filename)).Length == 0)
            {
                return;
            }

            //Temp var
            long vll_startpos;

            //FileStart Read
            string head = Ulibfile.ReadFileHead(filename, mXmlEnc);

            //set start position of file
            if (string.IsNullOrEmpty(seekitem.spid))
            {
                int vli_recpos = head.IndexOf("<AuditRecord>", StringComparison.Ordinal);
                //No audit record written yet, process on a later pass
                if (vli_recpos < 0)
                {
                    return;
                }
                vll_startpos = mXmlEnc.GetByteCount(head.Substring(0, vli_recpos));
                seekitem.spid = AlogLogCutSt.GetSessionIdFromXml(head, filename);
            }
            else
            {
                vll_startpos = seekitem.seekpos;
            }

            //Create a delegate object of DetectTaile function
            Func<string, Encoding, int> func
                = new Func<string, Encoding, int>((str, enc) => { return AlogLogCutSt.DetectTailString(str, enc); });

            // Detect EOF (returns byte count from beginning of file)
            long vll_endpos = AlogLogCutSt.DetectTailXmlV2(filename, mXmlEnc);

            //Trace File Output Main processing
            Ulibfile.PutTraceLog(filename, vll_startpos, vll_endpos, mXmlEnc, mParam.mLogger, func, ref mParam.cuttracefile_wk, ref mParam.cuttracefileno, ref seekitem);
        }
        //Object Params, variables
        private OraGetParam mParam;
        private Encoding mXmlEnc;
    }
}
