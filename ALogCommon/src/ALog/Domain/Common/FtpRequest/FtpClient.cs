/*
 * Wraps an IFtp connector (Ftp for FtpConnectionType.FTP, Sftp for any other type) and turns its
 * operations into bool results with retries. The connection settings are kept in fields so that
 * Connect can build a fresh connector whenever needed: once in the constructor and again after
 * each failed attempt. Each operation makes up to five attempts, logs every failure at Info level
 * and, for most operations, logs a final message when all attempts fail. Results such as file
 * lists, sizes and timestamps come back through out parameters.
 */
using System;
using System.Collections.Generic;

namespace ALog.Domain.Common.FtpRequest
{
    public class FtpClient
    {
        private IFtp mConnector;

        private FtpConnectionType mFtpType;

        private IInternalLog mLogger;

        /// <summary>
        /// Buffer size in bytes (100 KiB) handed to every connector for stream reads.
        /// </summary>
        private const int mStreamSize = 102400;

        private string mServer;

        private string mPortNo;

        private string mUser;

        private string mPW;

        private string mPath;

        /// <summary>
        /// Time limit in seconds, taken from TimeLimit (300 unless given) and passed to each
        /// connector.
        /// </summary>
        private int mFtpTimeout = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="server">サーバー</param>
        /// <param name="portNo">ポート番号</param>
        /// <param name="user">ユーザ</param>
        /// <param name="pw">パスワード</param>
        /// <param name="path">パス</param>
        /// <param name="FtpType">接続種別</param>
        /// <param name="logger">ログ</param>
        /// <param name="TimeLimit">ファイル取得が時間かかるケース用にタイムアウトを定義</param>
        public FtpClient(string server, string portNo, string user, string pw, string path,
                                FtpConnectionType FtpType, IInternalLog logger, int TimeLimit = 300)
        {
            mFtpType = FtpType;
            mLogger = logger;
            mFtpTimeout = TimeLimit;
            mServer = server;
            mPortNo = portNo;
            mUser = user;
            mPW = pw;
            mPath = path;
            // The connector is built at once, so an exception from the Ftp or Sftp constructor
            // leaves this constructor.
            Connect();
        }

        /// <summary>
        /// 指定したフォルダの存在をチェック
        /// </summary>
        /// <param name="Directory">ファイル名または、フォルダ名</param>
        /// <param name="ChildFolder">フォルダ名</param>
        /// <returns>存在の有無</returns>
        public bool Exists(string Directory, string ChildFolder = null)
        {
            //リトライ回数
            int RetryCnt = 0;
            Connect();
            do
            {
                try
                {
                    // The loop goes on when the lookup returns false as well as when it throws, so
                    // a missing entry costs RETRY_MAX listings and reconnects before false is
                    // returned.
                    if (mConnector.Exists(Directory, ChildFolder))
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    mLogger.Info(mConnector.GetProtocolName() + " retry. IsExistDirectory. RetryCnt = {0}. Exception Message = {1}", RetryCnt, ex.Message);
                }
                RetryCnt++;
                Connect();
            }
            while (RetryCnt < FtpClientSt.RETRY_MAX);
            return false;
        }

        /// <summary>
        /// 指定したフォルダを作成
        /// </summary>
        /// <param name="Folders">フォルダ名</param>
        public bool CreateFolder(string Folders)
        {
            //リトライ回数
            int RetryCnt = 0;
            Connect();
            do
            {
                // Each round sends MKD for the base path first, ignoring its result, then MKD for
                // base/Folders. Ftp.CreateFolder returns false instead of throwing, and there is
                // no try here, so an exception from Connect or the connector leaves this method.
                mConnector.CreateFolder(null);
                if (mConnector.CreateFolder(Folders))
                {
                    return true;
                }
                mLogger.Info(mConnector.GetProtocolName() + " retry. CreateFolder. RetryCnt = {0}.", RetryCnt);
                RetryCnt++;
                Connect();
            }
            while (RetryCnt < FtpClientSt.RETRY_MAX);
            return false;
        }

        /// <summary>
        /// 指定したフォルダ直下のファイルを削除
        /// </summary>
        /// <param name="Folder">削除するファイルが存在するフォルダ名</param>
        /// <param name="files">削除するファイル名のリスト</param>
        public bool DeleteFile(string Folder, List<string> files)
        {
            //削除失敗したファイル
            List<DeleteFailFile> NGlist = new List<DeleteFailFile>();
            Exception exin = null;
            // Each file gets its own retry loop, so one failure does not stop the others; an empty
            // list returns true.
            foreach (string work in files)
            {
                if (!DeleteFile(Folder, work, out exin))
                {
                    NGlist.Add(new DeleteFailFile
                    {
                        File = work,
                        Ex = exin
                    });
                }
            }
            if (NGlist.Count > 0)
            {
                foreach (var work in NGlist)
                {
                    // The logged path is built as mPath/Folder/file, e.g. "logs/out/a.log", or
                    // "logs/a.log" when Folder is empty.
                    this.mLogger.LogMessage(
                        MessageID.FtpServerNoPermissionDeleteFile,
                        work.Ex,
                        this.mPath + "/" + (string.IsNullOrEmpty(Folder) ? "" : Folder + "/") + work.File);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定したファイルを削除
        /// </summary>
        /// <param name="Folder">削除するファイルが存在するフォルダ名</param>
        /// <param name="file">削除するファイル名</param>
        /// <param name="exout">発生した例外を格納先</param>
        /// <returns>true:成功/false:失敗</returns>
        private bool DeleteFile(string Folder, string file, out Exception exout)
        {
            //リトライ回数
            int RetryCnt = 0;
            // exout holds the exception from the last failed attempt and stays null on success.
            // The first attempt uses the current connector without a Connect call.
            exout = null;
            do
            {
                try
                {
                    mConnector.DeleteFile(Folder, file);
                    return true;
                }
                catch (Exception ex)
                {
                    exout = ex;
                    mLogger.Info(mConnector.GetProtocolName() + " retry. DeleteFile. RetryCnt = {0}. Exception Message = {1}",
                                    RetryCnt, ex.Message);
                }
                RetryCnt++;
                Connect();
            }
            while (RetryCnt < FtpClientSt.RETRY_MAX);
            return false;
        }

        /// <summary>
        /// 指定したフォルダ直下にあるファイルを一括削除
        /// </summary>
        /// <param name="Folder">削除するファイルが存在するフォルダ名</param>
        public bool DeleteFileAll(string Folder)
        {
            //リトライ回数
            int RetryCnt = 0;
            // Up to five attempts, with no Connect before the first one.
            do
            {
                try
                {
                    mConnector.DeleteFileAll(Folder);
                    return true;
                }
                catch (Exception ex)
                {
                    mLogger.Info(mConnector.GetProtocolName() + " retry. DeleteFileAll. RetryCnt = {0}. Exception Message = {1}",
                                    RetryCnt, ex.Message);
                }
                RetryCnt++;
                Connect();
            }
            while (RetryCnt < 5);
            mLogger.LogMessage(MessageID.FtpServerNoPermissionDeleteFile, "");
            return false;
        }

        /// <summary>
        /// 指定したフォルダ直下にあるファイルのリストを取得
        /// </summary>
        /// <param name="ChildFolder">フォルダ名</param>
        /// <param name="FileList">ファイルのリスト</param>
        public bool FileListup(string ChildFolder, out List<string> FileList)
        {
            //リトライ回数
            int RetryCnt = 0;
            // FileList stays null when every attempt fails.
            FileList = null;
            do
            {
                try
                {
                    FileList = mConnector.FileListup(ChildFolder);
                    return true;
                }
                catch (Exception ex)
                {
                    mLogger.Info(mConnector.GetProtocolName() + " retry. FileListup. RetryCnt = {0}. Exception Message = {1}",
                                    RetryCnt, ex.Message);
                }
                RetryCnt++;
                Connect();
            }
            while (RetryCnt < FtpClientSt.RETRY_MAX);
            mLogger.LogMessage(MessageID.InvalidDirectoryPath, mPath + "/" + ChildFolder, mConnector.GetProtocolName());
            return false;
        }

        /// <summary>
        /// ファイルの名前を変更
        /// </summary>
        /// <param name="BeforeName">変更前のファイル名</param>
        /// <param name="AfterName">変更後のファイル名</param>
        /// <param name="ChildFolder">フォルダ名</param>
        public bool Rename(string BeforeName, string AfterName, string ChildFolder = null)
        {
            //リトライ回数
            int RetryCnt = 0;
            do
            {
                try
                {
                    mConnector.Rename(BeforeName, AfterName, ChildFolder);
                    return true;
                }
                catch (Exception ex)
                {
                    mLogger.Info(mConnector.GetProtocolName() + " retry. Rename. RetryCnt = {0}. Exception Message = {1}",
                                    RetryCnt, ex.Message);
                }
                RetryCnt++;
                Connect();
            }
            while (RetryCnt < FtpClientSt.RETRY_MAX);
            mLogger.LogMessage(MessageID.FtpServerRenameFailed, BeforeName, AfterName, mConnector.GetProtocolName());
            return false;
        }

        /// <summary>
        /// 指定したファイルをダウンロード
        /// </summary>
        /// <param name="file">ダウンロードするファイル名</param>
        /// <param name="localPath">ダウンロード先のローカルのパス</param>
        /// <param name="ChildFolder">ダウンロードするファイルがあるフォルダ名</param>
        public bool DownloadFile(string file, string localPath, string ChildFolder, out DateTime LastModifiedDateTime)
        {
            //リトライ回数
            int RetryCnt = 0;
            // Stays DateTime.MinValue when every attempt fails.
            LastModifiedDateTime = DateTime.MinValue;
            do
            {
                try
                {
                    mConnector.DownloadFile(file, localPath, ChildFolder, out LastModifiedDateTime);
                    return true;
                }
                catch (Exception ex)
                {
                    mLogger.Info(mConnector.GetProtocolName() + " retry. DownloadFile. RetryCnt = {0}. Exception Message = {1}",
                                    RetryCnt, ex.Message);
                }
                RetryCnt++;
                Connect();
            }
            while (RetryCnt < FtpClientSt.RETRY_MAX);
            mLogger.Info("Download fail: " + file + " [" + localPath + "][" + mPath + "][" + ChildFolder + "][" + mConnector.GetProtocolName() + "]");
            return false;
        }

        /// <summary>
        /// 全ファイルサイズの取得
        /// </summary>
        /// <param name="FolderName">フォルダ名</param>
        public bool GetAllFileSize(string FolderName, out long AllFileSize)
        {
            //リトライ回数
            int RetryCnt = 0;
            // Stays 0 when every attempt fails.
            AllFileSize = 0;
            do
            {
                try
                {
                    AllFileSize = mConnector.GetAllFileSize(FolderName);
                    return true;
                }
                catch (Exception ex)
                {
                    mLogger.Info(mConnector.GetProtocolName() + " retry. GetAllFileSize. RetryCnt = {0}. Exception Message = {1}",
                                    RetryCnt, ex.Message);
                }
                RetryCnt++;
                Connect();
            }
            while (RetryCnt < FtpClientSt.RETRY_MAX);
            mLogger.LogMessage(MessageID.FtpServerNoPermission, mPath + "/" + FolderName, mConnector.GetProtocolName());
            return false;
        }

        /// <summary>
        /// 再接続処理
        /// </summary>
        private void Connect()
        {
            // Each call throws away the previous connector and builds a new one from the same
            // stored settings, stream size and timeout.
            if (mFtpType == FtpConnectionType.FTP)
            {
                mConnector = new Ftp(mServer, mPortNo, mUser, mPW, mPath, mLogger, mStreamSize, mFtpTimeout);
            }
            else
            {
                mConnector = new Sftp(mServer, mPortNo, mUser, mPW, mPath, mLogger, mStreamSize, mFtpTimeout);
            }
        }

        /// <summary>
        /// Pairs a file name with the exception from its last failed delete, so that each failure
        /// can be logged once the loop over all files ends.
        /// </summary>
        private class DeleteFailFile
        {
            public string File;

            public Exception Ex;
        }
    }
}
