/*
 * Writes the current database sessions to a CSV file: a header row from AlogSessionSt.headitems,
 * then one row per session from GetVSession with no extra filter. The file is deleted first, and
 * each row is then appended separately in the encoding given to the constructor. A failure
 * part-way therefore leaves a partial file. Every row has SESSION as its type and an empty date
 * column.
 */
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using ALog.Domain.LogTargets.Oracle.Collector.FILE;
using System.Collections.Generic;
using System.Text;

namespace ALog.Domain.LogTargets.Oracle.Collector.DB
{
    public class AlogSession
    {
        private OraGetParam mParam;
        private AlogDbCntl malog_dbcntl;
        private Encoding mSesEnc;
        public List<VSessionItem> vSessionList = new List<VSessionItem>();

        public AlogSession(OraGetParam param, AlogDbCntl alog_dbcntl, Encoding enc)
        {
            mParam = param;
            malog_dbcntl = alog_dbcntl;
            mSesEnc = enc;
        }

        public void CreateSessionFile(string filename, bool isCDB)
        {
            mParam.mLogger.Info("Session info collection start.");
            string rec = null;
            // Six fields match the six non-null header names and the six SetItem calls below.
            CsvRec csv_rec = Csv.CsvRec_Create(6);
            List<VSessionItem> items = new List<VSessionItem>();

            //V$SESSION情報取得(CSV形式で作成)
            malog_dbcntl.GetVSession(ref items, null);

            //出力用
            Csv.CsvRec_SetItems(csv_rec, AlogSessionSt.headitems);
            Csv.CsvRec_CsvLineGet(csv_rec, out rec);
            rec += "\r\n";
            FileUtil.DeleteIfExists(filename);
            FileUtil.AppendAllText(filename, rec, mSesEnc);

            //取得したトランザクション情報を配列として格納
            foreach (VSessionItem item in items)
            {
                Csv.CsvRec_SetItem(csv_rec, 0, "SESSION");
                // The date column is left empty even though GetVSession reads LOGON_TIME.
                Csv.CsvRec_SetItem(csv_rec, 1, "");
                Csv.CsvRec_SetItem(csv_rec, 2, item.audsid);
                Csv.CsvRec_SetItem(csv_rec, 3, item.module);
                Csv.CsvRec_SetItem(csv_rec, 4, item.username);
                Csv.CsvRec_SetItem(csv_rec, 5, item.machine);
                Csv.CsvRec_CsvLineGet(csv_rec, out rec);

                //出力用
                rec += "\r\n";
                FileUtil.AppendAllText(filename, rec, mSesEnc);
            }

            mParam.mLogger.Info("Session info collection successful.");
        }
    }

}
