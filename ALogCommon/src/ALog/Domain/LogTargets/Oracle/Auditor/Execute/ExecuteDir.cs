/*
 * Creates and removes the folder that receives audit logs on the target server, without a database
 * session. On Windows it turns TraceOutPath into an administrative-share path, connects with
 * NetConnection (with retries) and passes the work to DirsWin. On other systems it uses FtpClient
 * relative to FtpRootPath, with a folder named after the upper-cased RAC service or instance name
 * and a [SES] folder inside it. Create and Delete log ACV_E_4024 for any exception and rethrow it.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.FtpRequest;
using ALog.Domain.Common.Wnet;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Oracle.Auditor.Dir;
using System;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Execute
{
    public class ExecuteDir
    {
        private OracleAuditorParam mParam = null;

        public ExecuteDir(OracleAuditorParam param)
        {
            // パラメータを設定
            mParam = param;
        }

        /// <summary>
        /// 監査ログ格納先ディレクトリ作成
        /// </summary>
        /// <returns>trueは成功</returns>
        public bool Create()
        {
            // 監査開始ログを出力
            mParam.mLogger.Info("Directory create start. [" + mParam.ServerName + "\\" +
                mParam.InstanceName + (string.IsNullOrEmpty(mParam.DbName) ? "" : "\\" + mParam.DbName) + "]");

            // Create returns false only when the platform routine does, and success is logged only
            // then.
            bool ret = false;

            try
            {
                if (mParam.OSType == OS_TYPE.WINDOWS)
                {
                    // WINDOWSディレクトリ作成
                    ret = CreateDirWin();
                }
                else
                {
                    // UNIXディレクトリ作成
                    ret = CreateDirUnix();
                }
                if (ret)
                {
                    // 正常終了ログを出力
                    mParam.mLogger.Info("Audit log directory create successful. ");
                }

            }
            catch (Exception e)
            {
                // 異常終了ログを出力
                mParam.mLogger.LogMessage(MessageID.ACV_E_4024, e);

                throw;  // 呼び出し元に移譲する
            }

            return ret;
        }

        /// <summary>
        /// 監査ログ格納先ディレクトリ削除
        /// </summary>
        /// <returns>trueは成功</returns>
        public bool Delete()
        {
            // 削除開始ログを出力
            mParam.mLogger.Info("Directory delete start. [" + mParam.ServerName + "\\" +
                mParam.InstanceName + (string.IsNullOrEmpty(mParam.DbName) ? "" : "\\" + mParam.DbName) + "]");

            bool ret = false;

            try
            {
                if (mParam.OSType == OS_TYPE.WINDOWS)
                {
                    // WINDOWSディレクトリ削除
                    ret = DeleteDirWin();
                }
                else
                {
                    // UNIXディレクトリ削除
                    ret = DeleteDirUnix();
                }

                if (ret)
                {
                    // 正常終了ログを出力
                    mParam.mLogger.Info("Audit log directory delete successful. ");
                }
            }
            catch (Exception e)
            {
                // 異常終了ログを出力
                mParam.mLogger.LogMessage(MessageID.ACV_E_4024, e);

                throw;  // 呼び出し元に移譲する
            }

            return ret;
        }

        /// <summary>
        /// ディレクトリ作成処理を実施（WINDOWS時）
        /// </summary>
        /// <returns>trueは成功</returns>
        private bool CreateDirWin()
        {
            bool ret = false;
            string targetPath = "";

            // 管理パスを作る
            targetPath = CretaKanriPath();
            // The path is empty only when TraceOutPath itself is, and that case is refused before
            // any connection is made.
            if (string.IsNullOrEmpty(targetPath))
            {
                throw new System.Exception("Path to administrative share is invalid. [" + mParam.ServerName
                + "][" + mParam.TraceOutPath + "]");
            }

            // ネットワーク操作クラスをインスタンス化
            DirsWin dirWin = new DirsWin(mParam);
            // NetConnection is disposed when the using block ends, after the directory work.
            using (NetConnection netconn =
                new NetConnection(mParam.ServerName, mParam.Account, false))
            {
                // 対象サーバに接続をリトライ
                Retry.Do(() => { netconn.Connect(); }, new TimeSpan(0, 0, 0, 0, 500), 5);

                // 対象サーバにOracleのディレクトリを作成
                ret = dirWin.Create(targetPath);
            }

            return ret;
        }

        /// <summary>
        /// ディレクトリ削除処理を実施（WINDOWS時）
        /// </summary>
        /// <returns>trueは成功</returns>
        private bool DeleteDirWin()
        {
            bool ret = false;
            string targetPath = "";

            // 管理パスを作る
            targetPath = CretaKanriPath();
            if (string.IsNullOrEmpty(targetPath))
            {
                throw new System.Exception("Path to administrative share is invalid. [" + mParam.ServerName
                + "][" + mParam.TraceOutPath + "]");
            }

            // ネットワーク操作クラスをインスタンス化
            DirsWin dirWin = new DirsWin(mParam);
            using (NetConnection netconn =
                new NetConnection(mParam.ServerName, mParam.Account, false))
            {
                // 対象サーバに接続をリトライ
                Retry.Do(() => { netconn.Connect(); }, new TimeSpan(0, 0, 0, 0, 500), 5);

                // 対象サーバにOracleのディレクトリを削除
                dirWin.Delete(targetPath, true);
                // Getting here means DirsWin.Delete did not throw, which is the only success test.
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// ディレクトリ作成処理を実施（UNIX時）
        /// </summary>
        /// <returns>trueは成功</returns>
        private bool CreateDirUnix()
        {
            // 対象サーバにサーバ毎のディレクトリを作成（指定階層に監査対象のサーバのディレクトリ作成、存在する場合は無視される）
            string buffdir = mParam.IsRac == true ? mParam.RacServiceName.ToUpper() : mParam.InstanceName.ToUpper();

            // This client is rooted at FtpRootPath; Exists is checked first, so an existing folder
            // is kept and CreateFolder runs only when it is missing.
            FtpClient ftpClient = new FtpClient(mParam.ServerName, mParam.ftpinfo.PortNo, mParam.ftpinfo.User, mParam.ftpinfo.PW, mParam.ftpinfo.FtpRootPath, mParam.ftpinfo.FtpType, mParam.mLogger, mParam.mFtpRetryMax);
            if (!ftpClient.Exists(buffdir)){
                if (!ftpClient.CreateFolder(buffdir))
                {
                    return false;
                }
            }

            // 監査対象のサーバのディレクトリに、[SES]ディレクトリを作成
            ftpClient = new FtpClient(mParam.ServerName, mParam.ftpinfo.PortNo, mParam.ftpinfo.User, mParam.ftpinfo.PW, (mParam.ftpinfo.FtpRootPath + "/" + buffdir), mParam.ftpinfo.FtpType, mParam.mLogger, mParam.mFtpRetryMax);
            // The second client is rooted one level down; e.g. root /audit and instance orcl give
            // folder ORCL, then [SES] inside /audit/ORCL.
            if (!ftpClient.Exists("[SES]"))
            {
                return (ftpClient.CreateFolder("[SES]"));
            }
            return true;
        }

        /// <summary>
        /// ディレクトリ削除処理を実施（UNIX時）
        /// </summary>
        /// <returns>trueは成功</returns>
        private bool DeleteDirUnix()
        {
            // 対象サーバのOracleのファイル削除
            string buffdir = mParam.IsRac == true ? mParam.RacServiceName.ToUpper() : mParam.InstanceName.ToUpper();

            // [SES]ディレクトリ内の削除
            FtpClient ftpClient = new FtpClient(mParam.ServerName, mParam.ftpinfo.PortNo, mParam.ftpinfo.User, mParam.ftpinfo.PW, (mParam.ftpinfo.FtpRootPath + "/" + buffdir), mParam.ftpinfo.FtpType, mParam.mLogger, mParam.mFtpRetryMax);
            // Files in the server folder are handled first, then those in its [SES] folder; the
            // DeleteFileAll results are not used and true is returned.
            ftpClient.DeleteFileAll(null);

            ftpClient = new FtpClient(mParam.ServerName, mParam.ftpinfo.PortNo, mParam.ftpinfo.User, mParam.ftpinfo.PW, (mParam.ftpinfo.FtpRootPath + "/" + (buffdir + "/" + "[SES]")), mParam.ftpinfo.FtpType, mParam.mLogger, mParam.mFtpRetryMax);
            ftpClient.DeleteFileAll(null);

            return true;
        }

        /// <summary>
        /// 管理共有へのパスを生成
        /// </summary>
        /// <returns>管理共有へのパス</returns>
        private string CretaKanriPath()
        {
            // Example: ServerName SV01 and TraceOutPath C:\audit\trace give C (text before the
            // colon), then $, then \audit\trace (from the first backslash), producing
            // \\SV01\C$\audit\trace.
            string retPath = "";
            string servername = mParam.ServerName;
            string tracePath = mParam.TraceOutPath;

            // SqlCommondLineでは、コロンがついているので、Directory.Existsを使えるように加工する
            // ディレクトリ名をUNCに変換しておく
            if (tracePath.Contains(":"))
            {
                // ドライブレターを除去
                string buffDir = tracePath.Substring(0, tracePath.IndexOf(":", System.StringComparison.Ordinal)) + "$" +
                    tracePath.Substring(tracePath.IndexOf("\\", System.StringComparison.Ordinal));

                // ネットワーク接続情報作成(\\SV01\C$\audit)
                retPath = @"\\" + servername + @"\" + buffDir;
            }
            else
            {
                // 権限がパスにないので、特に変はない。
                retPath = mParam.TraceOutPath;
            }

            // A path without a colon, such as one already in UNC form, is returned unchanged.
            return retPath;
        }

    }
}
