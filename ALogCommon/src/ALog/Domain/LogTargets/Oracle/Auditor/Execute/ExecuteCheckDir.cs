/*
 * Tests, through an Oracle session, whether the trace output directory can be used, on
 * non-Windows, non-RAC targets. Execute connects, returns false if a privilege is missing, then
 * runs DoDirOperation. A false result from there becomes an ALogUseCaseException, which the catch
 * logs as ACV_E_4026 and rethrows, so a completed check always returns true. The check registers
 * an Oracle directory over TraceOutPath_Local, calls ExecuteCheckDirSt.CreateFile and
 * DeleteOracleDir, and lastly deletes a file over FTP, whose result decides the outcome.
 */
using ALog.Domain.Common.Data.Oracle;
using ALog.Domain.Common;
using ALog.Domain.Common.FtpRequest;
using ALog.Domain.LogTargets.Oracle.Auditor.Query;
using ALog.Domain.LogTargets.Oracle.Auditor.Utils;
using System.Collections.Generic;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Execute
{
    public class ExecuteCheckDir
    {
        private OracleAuditorParam mParam = null;
        private Validate mValidate = null;
        private DbSupprt mDbs = null;
        public ExecuteCheckDir(OracleAuditorParam param)
        {
            // パラメータセット
            mParam = param;
            // インスタンス作成
            mDbs = new DbSupprt(mParam, mParam.mLogger);
            mValidate = new Validate(mDbs, mParam.TraceOutType);           
        }

        /// <summary>
        /// ORACLE上でディレクトリ作成チェック
        /// </summary>
        /// <returns>true:正常 ,false:異常</returns>
        public bool Execute()
        {
            // 開始ログを出力
            mParam.mLogger.Info("Make directoy test start. [" + mParam.ServerName + "\\" +
                mParam.InstanceName + (string.IsNullOrEmpty(mParam.DbName) ? "" : "\\" + mParam.DbName) + "]");

            // Stays false only when the privilege check fails; otherwise it is set from
            // DoDirOperation.
            bool ret = false;
            try
            {
                // DB接続
                mDbs.connect();

                // ORACLE権限の事前チェック
                {
                    string lack_priv;
                    if (!mValidate.CheckPrivs(mParam.OracleUser, out lack_priv))
                    {
                        // 異常終了
                        mParam.mLogger.LogMessage(MessageID.ACV_E_4006, lack_priv);
                        return ret;
                    }
                }

                // DBIOチェック
                ret = DoDirOperation(mDbs);

                // A false here can only come from DoDirCheck, which runs only when IsRac is not
                // true, so the message path ends in InstanceName.
                if (ret){
                    // 正常終了を情報でロギング
                    mParam.mLogger.Info("Make directoy test successful.");
                }
                else
                {
                    //個別対応エラーメッセージ(ディレクトリに書き込み権限がないのでディレクトリ作成できていません）
                    throw new ALog.Domain.Common.ALogUseCaseException(MessageID.ACV_E_4027, mParam.TraceOutPath, (mParam.ftpinfo.FtpRootPath + "/" + (mParam.IsRac == true ? mParam.RacServiceName : mParam.InstanceName)));
                }
            }
            catch (System.Exception e)
            {
                // 異常終了ログを出力
                mParam.mLogger.LogMessage(MessageID.ACV_E_4026, e);
                // Also catches the exception thrown just above, so ACV_E_4026 is logged for it
                // before it goes to the caller.
                throw;
            }
            finally
            {
                // DB切断
                mDbs.disconnect();
            }

            return ret;
        }

        /// <summary>
        /// ディレクトリ作成チェックのロジック部。
        /// プラットフォーム毎に分かれ、ここを含めて正常であればTrueを返す。
        /// さらに、このメソッド内部でディレクトリ作成が失敗もしくはパラメータが不正の場合は例外。
        /// </summary>
        /// <param name="dbs">DBセッションハンドラー</param>
        /// <returns></returns>
        private bool DoDirOperation(DbSupprt dbs)
        {
            bool ret_code = false;

            // Windows and RAC targets skip the check and count as passed.
            if (mParam.OSType == OS_TYPE.WINDOWS)
            {
                // WINDOWSではチェックしない
                ret_code = true;

            }
           else
            {
                // RACの場合はチェックしない
                if (mParam.IsRac == true)
                {
                    ret_code = true;
                }
                else
                {
                    // Target = ユニック && RAC以外の場合は、ディレクトリチェック
                    ret_code = DoDirCheck(dbs);
                }
            }
            return ret_code;
        }

        /// <summary>
        /// ディレクトリ作成チェックのロジック部。
        /// </summary>
        /// <param name="dbs">DBセッションハンドラー</param>
        /// <returns></returns>
        private bool DoDirCheck(DbSupprt dbs)
        {
            // ディレクトリを作成
            CreateOracleDir(dbs);

            // ファイルを作成
            ExecuteCheckDirSt.CreateFile(dbs);

            // ディレクトリを削除
            ExecuteCheckDirSt.DeleteOracleDir(dbs);

            // ファイルを削除
            return DeleteFile();
        }


        /// <summary>
        /// ORACLEでディレクトリ情報を作成する
        /// </summary>
        /// <param name="dbs">DBセッションハンドラー</param>
        private void CreateOracleDir(DbSupprt dbs)
        {
            // The directory uses TraceOutPath_Local, while the later FTP deletion works relative
            // to the ftpinfo root path.
            string sqlQuery = QueryGeneratorSt.CreateDirectorySql("ALOG_CHK_DIR", mParam.TraceOutPath_Local);
            dbs.excuteQuery(sqlQuery);
        }

        /// <summary>
        /// ファイルを削除する
        /// </summary>
        /// <returns></returns>
        private bool DeleteFile()
        {
            // The file is deleted over FTP, not through Oracle, and this bool alone is the result
            // of DoDirCheck.
            FtpClient ftpClient = new FtpClient(mParam.ServerName, mParam.ftpinfo.PortNo, mParam.ftpinfo.User, mParam.ftpinfo.PW, mParam.ftpinfo.FtpRootPath, mParam.ftpinfo.FtpType, mParam.mLogger, mParam.mFtpRetryMax);
            return ftpClient.DeleteFile(null, new List<string>() { "ALOG_CHK_FILE.txt" });
        }
    }
}
