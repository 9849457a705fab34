/*
 * Writes one batch of audit records to a work file. It builds the work file name in TempDir, asks
 * AlogDbCntl.GetAud for a reader over the records between the two seek timestamps, and hands that
 * reader to Ulibfile.PutTraceLogDb with the target database's encoding. The file name and file
 * number live in the shared OraGetParam and are passed by ref, so later steps see whatever values
 * PutTraceLogDb leaves.
 */
using ALog.Domain.Common.Data.Oracle;
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using ALog.Domain.LogTargets.Oracle.Collector.FILE;

namespace ALog.Domain.LogTargets.Oracle.Collector.DB
{
    /// <summary>
    /// AlogLogcutdb
    /// </summary>
    public class AlogLogcutdb
    {
        private OraGetParam mParam;
        private AlogDbCntl malog_dbcntl;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param">パラメータ</param>
        /// <param name="alog_dbcntl">DB制御クラス</param>
        public AlogLogcutdb(OraGetParam param, AlogDbCntl alog_dbcntl)
        {
            mParam = param;
            malog_dbcntl = alog_dbcntl;
        }

        /// <summary>
        /// DBメインログカット・出力
        /// </summary>
        /// <param name="seekinfo">基準情報</param>
        /// <param name="wkseekinfo">先頭実行のWORKFLAG=0, 監査ログ出力中のWORKFLAG=1</param>
        public void LogCutMainDb(SeekInfo seekinfo, SeekInfo wkseekinfo)
        {
            //出力ファイル名の作成
            mParam.auttracefile_wk_body = Ulibstr.CreatFileNameBody(mParam);
            mParam.auttracefile_wk = mParam.TempDir + @"\" + mParam.auttracefile_wk_body + @"[Aut].000.aut.wk";

            // PutTraceLogDb receives true only when the connection object is an OdpConnect.
            bool isOdp = false;
            if (malog_dbcntl.mDbSupprt.dbIf is OdpConnect)
            {
                isOdp = true;
            }

            // 監査ログ情報取得用SQLの実行
            using (var data_reader = malog_dbcntl.GetAud(mParam.InstanceNo, seekinfo, wkseekinfo))
            {

                //Aut.000.wk（schema.usr）にOUTPUTする。
                Ulibfile.PutTraceLogDb(mParam, data_reader, mParam.Enc.GetEncodingFromTargetDb(),
                    ref mParam.auttracefile_wk, ref mParam.auttracefileno, mParam.mLogger, isOdp);

                data_reader.Close();
            }
        }
    }
}
