/*
 * Wraps one Rebex SFTP client for file work under a fixed remote base folder. The constructor
 * stores the settings and connects at once: it resolves the host, logs in, makes sure the base
 * folder exists and changes into it. Each operation that takes a child folder changes into that
 * folder first and, in a finally block, climbs back up one level per '/'-separated part, so
 * between calls the current directory is the base folder again. All calls share that client and
 * its current directory, and the class takes no lock, so calls must not overlap. SftpSt.CheckAlive
 * uses its own short-lived client only to test that a connection can be made.
 */
using ALog.Domain.Common.Utilities;
using Rebex.Net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ALog.Domain.Common.FtpRequest
{
    /// <summary>
    /// SFTPクラス
    /// </summary>
    public class Sftp : IFtp
    {
        /// <summary>
        /// The rebex SFTP
        /// </summary>
        private Rebex.Net.Sftp mSftpClient = new Rebex.Net.Sftp();
        /// <summary>
        /// The logger
        /// </summary>
        private IInternalLog mLogger = null;
        /// <summary>
        /// The server
        /// </summary>
        private readonly string mServer = null;
        /// <summary>
        /// The port no
        /// </summary>
        private readonly string mPortNo = null;
        /// <summary>
        /// The user
        /// </summary>
        private readonly string mUser = null;
        /// <summary>
        /// The pw
        /// </summary>
        private readonly string mPW = null;
        /// <summary>
        /// The path
        /// </summary>
        private readonly string mPath = null;
        /// <summary>
        /// The protocol name
        /// </summary>
        private const string ProtocolName = "SFTP";
        /// <summary>
        /// The stream size
        /// </summary>
        private int mStreamSize = 0;
        /// <summary>
        /// The FTP timeout
        /// </summary>
        private int mFtpTimeout = 0;

        /// <summary>
        /// SFTPコンストラクタ
        /// </summary>
        /// <param name="Server">サーバー名</param>
        /// <param name="User">ユーザー名</param>
        /// <param name="PW">パスワード</param>
        /// <param name="Path">パス</param>
        /// <param name="logger">ロガー</param>
        /// <param name="StreamSize">ストリームサイズ</param>
        /// <param name="FtpTimeout">FTPタイムアウト</param>
        public Sftp(string Server,string PortNo, string User, string PW, string Path, IInternalLog logger,int StreamSize,int FtpTimeout)
        {
            mLogger = logger;
            mServer = Server;
            mPortNo = PortNo;
            mUser = User;
            mPW = PW;
            mPath = Path;
            mStreamSize = StreamSize;
            mFtpTimeout = FtpTimeout;

            // Connecting inside the constructor means a failure surfaces as an exception from new
            // Sftp(...), after KlHciUB0001 has been logged, and no object is returned.
            ReConnect();
        }

        /// <summary>
        /// 存在チェック
        /// </summary>
        /// <param name="fileOrFolder">パス</param>
        public bool Exists(string fileOrFolder,string childFolder)
        {
            // The change into childFolder happens before the try, so if that change throws, the
            // rollback in the finally block is skipped.
            CurrentDirectoryUpdate(childFolder);
            try
            {
                // Only names directly inside the current directory are compared, and the match is
                // exact and case-sensitive. Returning from inside the loop still runs the finally
                // block, so the directory is restored on a hit too.
                var list = mSftpClient.GetList();

                mLogger.Info("SFTP:IsExistDirectory=" + mSftpClient.RemoteEndPoint + mSftpClient.GetCurrentDirectory() + "/" + fileOrFolder);
                foreach (SftpItem item in list)
                {
                    if (item.Name == fileOrFolder)
                    {
                        return true;
                    }
                }
            }
            finally
            {
                CurrentDirectoryRollback(childFolder);
            }

            return false;
        }

        /// <summary>
        /// SFTP フォルダ作成
        /// </summary>
        /// <param name="Folder">フォルダ名</param>
        public bool CreateFolder(string Folder)
        {
            try
            {
                // A null or empty name creates nothing and still returns true. The name is
                // relative to the current directory, which is the base folder between calls.
                if (string.IsNullOrEmpty(Folder) == false)
                {
                    mLogger.Info("SFTP:CreateFolder=" + Folder);
                    mSftpClient.CreateDirectory(Folder);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged as KlHciUB0003 with the folder name and turned into false.
                // The other operations in this class let exceptions through instead.
                mLogger.LogMessage(MessageID.KlHciUB0003, ex, Folder);
                return false;
            }

            return true;
        }

        /// <summary>
        /// SFTPファイル削除
        /// </summary>
        /// <param name="Folder">フォルダ</param>
        /// <param name="file">ファイル</param>
        public void DeleteFile(string Folder, string file)
        {
            if (string.IsNullOrEmpty(Folder) == false)
            {
                // This calls ChangeDirectory directly, with the same effect as
                // CurrentDirectoryUpdate. The finally block climbs back by the number of
                // '/'-separated parts in Folder.
                mSftpClient.ChangeDirectory(Folder);
            }
            try
            {
                mLogger.Info("SFTP:DeleteFile=" + file);
                mSftpClient.DeleteFile(file);
            }
            finally
            {
                CurrentDirectoryRollback(Folder);
            }
        }

        /// <summary>
        /// SFTP_ファイル全削除
        /// </summary>
        /// <param name="Folder">フォルダ名</param>
        public void DeleteFileAll(string Folder)
        {
            if (string.IsNullOrEmpty(Folder) == false)
            {
                mSftpClient.ChangeDirectory(Folder);
            }

            try
            {
                SftpItemCollection list = mSftpClient.GetList();

                foreach (SftpItem item in list)
                {
                    // Directories are passed over, so subfolders and the files inside them stay in
                    // place. Every other item directly in Folder is deleted.
                    if (item.IsDirectory == true)
                    {
                    }
                    else
                    {
                        mSftpClient.DeleteFile(item.Name);
                    }
                }
            }
            finally
            {
                CurrentDirectoryRollback(Folder);
            }
        }

        /// <summary>
        /// SFTPファイル一覧取得
        /// </summary>
        /// <param name="ChildFolder">フォルダ名</param>
        public List<string> FileListup(string ChildFolder)
        {
            List<string> FileList = new List<string>();
            CurrentDirectoryUpdate(ChildFolder);
            try
            {
                mLogger.Info("SFTP:FileListup=" + mSftpClient.RemoteEndPoint + mSftpClient.GetCurrentDirectory());

                SftpItemCollection list = mSftpClient.GetList();

                foreach (SftpItem item in list)
                {
                    // Any item that is not a file, such as a directory, is left out. The list
                    // therefore holds bare file names, without paths.
                    if (item.IsFile == false)
                    {
                        continue;
                    }

                    FileList.Add(item.Name);
                }
            }
            finally
            {
                CurrentDirectoryRollback(ChildFolder);
            }

            return FileList;
        }

        /// <summary>
        /// SFTPファイル名を変更する
        /// </summary>
        /// <param name="BeforeName"></param>
        /// <param name="AfterName"></param>
        /// <param name="ChildFolder"></param>
        public void Rename(string BeforeName, string AfterName, string ChildFolder = null)
        {
            CurrentDirectoryUpdate(ChildFolder);
            try
            {
                mLogger.Info("SFTP:Rename BeforeName=" + BeforeName + "  AfterName=" + AfterName);

                // An existing file named AfterName is deleted first so that the rename can take
                // its name. The delete and the rename are separate requests, so the old AfterName
                // is already gone if the rename then fails.
                if (mSftpClient.FileExists(AfterName))
                {
                    mSftpClient.DeleteFile(AfterName);
                }
                mSftpClient.Rename(BeforeName, AfterName);
            }
            finally
            {
                CurrentDirectoryRollback(ChildFolder);
            }
        }

        /// <summary>
        /// SFTPファイルダウンロード
        /// </summary>
        /// <param name="file">ダウンロードファイル名</param>
        /// <param name="localPath">書き込み先ファイル名</param>
        /// <param name="LastModifiedDateTime">最新変更日時</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool DownloadFile(string file, string localPath, string ChildFolder, out DateTime LastModifiedDateTime)
        {
            CurrentDirectoryUpdate(ChildFolder);
            try
            {
                mLogger.Info("SFTP:DownloadFile=" + file);
                // The buffer is mStreamSize bytes. FileMode.Create replaces any local file of the
                // same name. The loop writes each chunk as it is read and stops at the first Read
                // that returns 0, the end of the stream, after one zero-length write.
                var buff = new Byte[mStreamSize];
                using (var output = mSftpClient.GetDownloadStream(file))
                using (var downloadFs = FileUtil.Open(localPath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    int bytes_read;
                    do
                    {
                        bytes_read = output.Read(buff, 0, buff.Length);
                        downloadFs.Write(buff, 0, bytes_read);
                    } while (bytes_read != 0);
                }
                // The modification time comes from a separate request made after both streams are
                // closed. The method reports failure only by throwing; it never returns false.
                LastModifiedDateTime = mSftpClient.GetFileDateTime(file);
            }
            finally
            {
                CurrentDirectoryRollback(ChildFolder);
            }
            return true;
        }

        /// <summary>
        /// Gets the size of all file.
        /// </summary>
        /// <param name="ChildFolder">The child folder.</param>
        /// <returns></returns>
        public long GetAllFileSize(string ChildFolder)
        {
            // Sizes add up recursively. Each file adds its Length, and each subdirectory is
            // entered by name through a nested call, which climbs back one level in its own
            // finally. For example, a folder holding a 10-byte file and a subfolder with a 5-byte
            // file gives 15.
            long size = 0;

            CurrentDirectoryUpdate(ChildFolder);
            try
            {
                mLogger.Info("SFTP:GetAllFileSize=" + mSftpClient.RemoteEndPoint + mSftpClient.GetCurrentDirectory());

                var list = mSftpClient.GetList();

                foreach (SftpItem item in list)
                {
                    if (item.IsFile == true)
                    {
                        size += item.Length;
                    }
                    else if (item.IsDirectory == true)
                    {
                        // '.' and '..' are skipped because entering them would reach the same
                        // folder or its parent again and recurse without end.
                        if (item.Name == "." || item.Name == "..")
                        {
                            continue;
                        }
                        size += GetAllFileSize(item.Name);

                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                CurrentDirectoryRollback(ChildFolder);
            }

            return size;
        }
        public string GetProtocolName()
        {
            return ProtocolName;
        }

        /// <summary>
        /// SFTP再接続
        /// </summary>
        private void ReConnect()
        {
            string serverDns = "";
            try
            {
                mSftpClient.Disconnect();
                // The host name is resolved here, and the first address in the DNS reply is the
                // one used. If resolution fails, serverDns is still empty in the logged message.
                serverDns = System.Net.Dns.GetHostAddresses(mServer)[0].ToString();
                // An empty port number means the library's default port. A port that is not a
                // number makes int.Parse throw, which the catch logs and rethrows.
                if (string.IsNullOrEmpty(mPortNo))
                {
                    mSftpClient.Connect(serverDns);
                }
                else
                {
                    mSftpClient.Connect(serverDns, int.Parse(mPortNo));
                }
                mSftpClient.Login(mUser, mPW);
                // UTF-8 is set after login, so it applies to the file and directory names of every
                // later request on this client.
                mSftpClient.Encoding = Encoding.GetEncoding("UTF-8");
                // The base folder is created when missing and then made current. Every relative
                // path and every rollback in this class starts from it.
                if (mSftpClient.DirectoryExists(mPath) == false)
                {
                    mSftpClient.CreateDirectory(mPath);
                }
                mSftpClient.ChangeDirectory(mPath);
            }
            catch (Exception ex)
            {
                mLogger.LogMessage(MessageID.KlHciUB0001, ex, serverDns + ":" + mPortNo, mPath, ProtocolName);
                throw;
            }
        }

        /// <summary>
        /// A null or empty child folder means the work happens in the current directory and nothing
        /// is changed.
        /// </summary>
        private void CurrentDirectoryUpdate(string ChildFolder)
        {
            if (string.IsNullOrEmpty(ChildFolder) == false)
            {
                mSftpClient.ChangeDirectory(ChildFolder);
            }
        }

        private void CurrentDirectoryRollback(string ChildFolder)
        {
            if (string.IsNullOrEmpty(ChildFolder) == false)
            {
                // One '..' per part undoes the matching CurrentDirectoryUpdate. For example,
                // 'logs/app' splits into two parts and climbs two levels.
                foreach (var item in ChildFolder.Split('/'))
                {
                    mSftpClient.ChangeDirectory("..");
                }
            }
        }
        /// <summary>
        /// The connection is closed only when the garbage collector finalizes the object; the class
        /// has no other close method.
        /// </summary>
        ~Sftp()
        {
            mSftpClient.Disconnect();
        }

    }

    /// <summary>
    /// Static_SFTP操作
    /// </summary>
    public static class SftpSt
    {
        /// <summary>
        /// Connects by host name, without resolving it first and without logging in, then returns
        /// true. A failed connection throws instead of returning false. The using block disposes
        /// the client.
        /// </summary>
        public static bool CheckAlive(string Server, string PortNo
            , string path, IInternalLog logger)
        {
            using (Rebex.Net.Sftp sftpClient = new Rebex.Net.Sftp())
            {
                if (string.IsNullOrEmpty(PortNo))
                {
                    sftpClient.Connect(Server);
                }
                else
                {
                    sftpClient.Connect(Server, int.Parse(PortNo));
                }

                return true;
            }

        }
    }
}
