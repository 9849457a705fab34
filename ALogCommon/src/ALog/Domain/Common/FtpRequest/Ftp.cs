using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using static ALog.Domain.Common.FtpRequest.FtpSt;

namespace ALog.Domain.Common.FtpRequest
{
    /// <summary>
    /// IFtp implementation for plain FTP; FtpClient builds a new instance of it in each Connect
    /// call and puts its retry loops around these methods.
    /// </summary>
    public class Ftp : IFtp
    {
        private IInternalLog mLogger;
        private Uri mURI;

        //　タイムアウト設定秒
        private int mFtpTimeout;

        //  Stream処理サイズ
        private int mStreamSize;

        /// <summary>
        /// Replaced by every operation, so one instance handles one request at a time; DownloadFile
        /// reads its RequestUri back after the transfer so that the MDTM query goes to the same
        /// address as the RETR before it.
        /// </summary>
        private FtpWebRequest mRequest = null;

        /// <summary>
        /// Built once from User and PW and attached to every request this instance creates.
        /// </summary>
        private NetworkCredential mCredential = null;

        public Ftp(string Server, string PortNo, string User, string PW, string Path, IInternalLog logger, int StreamSize, int FtpTimeout)
        {
            mLogger = logger;
            try
            {
                mCredential = new NetworkCredential(User, PW);
                Server = string.IsNullOrEmpty(PortNo) ? Server : Server + ":" + PortNo;
                mURI = new Uri("ftp://" + Server + "/" + Path);
                mStreamSize = StreamSize;
                mFtpTimeout = FtpTimeout;

                if (!FtpSt.CheckUri(mURI, logger))
                {
                    throw new Exception(MessageID.FtpServerConnectFail.ToMessage(Server, mURI.LocalPath, "FTP"));
                }
            }
            catch (Exception ex)
            {
                // The null-conditional is needed because the Uri constructor can throw before mURI
                // is assigned; the failure is logged and then rethrown unchanged to the caller.
                mLogger.LogMessage(MessageID.FtpServerConnectFail, ex, Server, mURI?.LocalPath, "FTP");
                throw;
            }
        }

        /// <summary>
        /// 指定したディレクトリの存在をチェック
        /// </summary>
        /// <param name="fileOrFolder">ファイル名または、フォルダ名</param>
        /// <param name="childFolder">子フォルダ</param>
        /// <returns>存在の有無</returns>
        public bool Exists(string fileOrFolder, string childFolder)
        {
            // Lists childFolder (upper-cased inside GetDirectorys) and compares each entry name
            // with fileOrFolder by exact, case-sensitive equality; files, directories and symlinks
            // all count. A failed listing throws rather than returning false.
            return GetDirectorys(childFolder, false).Any(entry => entry.name == fileOrFolder);
        }

        /// <summary>
        /// 指定したフォルダを作成
        /// </summary>
        /// <param name="Folder">フォルダ名</param>
        /// <returns>禁止されていたらFalse</returns>
        public bool CreateFolder(string Folder)
        {
            try
            {
                // An empty Folder sends MKD for the base path itself.
                if (string.IsNullOrEmpty(Folder))
                {
                    mRequest = (FtpWebRequest)WebRequest.Create(mURI);
                }
                else
                {
                    mRequest = (FtpWebRequest)WebRequest.Create(mURI + "/" + Folder);
                }
                mLogger.Info("FTP:CreateFolder=" + mRequest.RequestUri);
                mRequest.Credentials = mCredential;
                mRequest.Method = "MKD";

                using (FtpWebResponse response = (FtpWebResponse)mRequest.GetResponse())
                {
                    // 存在しない場合に作成する場合以外は
                    // MKDコマンドできるかどうかで存在しているか確認する
                }
            }
            catch (Exception ex)
            {
                // Every failure lands here, whether the folder already exists or the command is
                // refused, so a false result does not tell these cases apart.
                mLogger.LogMessage(MessageID.FtpServerNoPermissionCommand, ex, mURI.AbsoluteUri);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定したファイルを削除
        /// </summary>
        /// <param name="Folder">削除するファイルが存在するフォルダ名</param>
        /// <param name="file">削除するファイル名</param>
        public void DeleteFile(string Folder, string file)
        {
            // Folder and file are used exactly as given, without upper-casing; a failed DELE
            // throws to the caller.
            if (string.IsNullOrEmpty(Folder))
            {
                mRequest = (FtpWebRequest)WebRequest.Create(mURI + "/" + file);
            }
            else
            {
                mRequest = (FtpWebRequest)WebRequest.Create(mURI + "/" + Folder + "/" + file);
            }
            mLogger.Info("FTP:DeleteFile=" + mRequest.RequestUri);
            mRequest.Credentials = mCredential;
            mRequest.Method = "DELE";

            using (FtpWebResponse response = (FtpWebResponse)mRequest.GetResponse())
            {
            }
        }

        /// <summary>
        /// 指定したフォルダ直下にあるファイルを一括削除
        /// </summary>
        /// <param name="Folder">削除するファイルが存在するフォルダ名</param>
        public void DeleteFileAll(string Folder)
        {
            List<string> lt = new List<string>();
            // ToList drains the lazy listing, which closes its LIST response, before any DELE
            // request replaces mRequest. Only plain files are collected, so subdirectories and
            // symlinks stay in place.
            List<DIRECTORY> wdirectorys = GetDirectorys(Folder, false).ToList();
            foreach (DIRECTORY entry in wdirectorys)
            {
                if (entry.nodetype == NODETYPE.FILE)
                {
                    lt.Add(entry.name);
                }
            }
            foreach (string entry in lt)
            {
                // An exception from one delete ends the loop, leaving the files after it
                // undeleted.
                DeleteFile(Folder, entry);
            }
        }

        /// <summary>
        /// 指定したフォルダ直下にあるファイルのリストを取得
        /// </summary>
        /// <param name="ChildFolder">フォルダ名</param>
        /// <returns>ファイルのリスト</returns>
        public List<string> FileListup(string ChildFolder)
        {
            List<string> FileList = new List<string>();

            mLogger.Info("FTP:FileListup=" + mURI.ToString() + "/" + ChildFolder);

            // Only FILE entries are returned; directories, symlinks and unparsable lines are left
            // out, and an empty folder gives an empty list.
            List<DIRECTORY> wdirectorys = GetDirectorys(ChildFolder, false).ToList();
            foreach (DIRECTORY entry in wdirectorys)
            {
                if (entry.nodetype == NODETYPE.FILE)
                {
                    FileList.Add(entry.name);
                }
            }
            return FileList;
        }

        /// <summary>
        /// ファイルの名前を変更
        /// </summary>
        /// <param name="BeforeName">変更前のファイル名</param>
        /// <param name="AfterName">変更後のファイル名</param>
        /// <param name="ChildFolder">フォルダ名</param>
        public void Rename(string BeforeName, string AfterName, string ChildFolder = null)
        {
            if (string.IsNullOrEmpty(ChildFolder))
            {
                mLogger.Info("FTP:Rename BeforeName=" + mURI + "/" + BeforeName + "  AfterName=" + AfterName);
                mRequest = (FtpWebRequest)WebRequest.Create(mURI + "/" + BeforeName);
            }
            else
            {
                mLogger.Info("FTP:Rename BeforeName=" + mURI + "/" + ChildFolder + "/" + BeforeName + "  AfterName=" + AfterName);
                mRequest = (FtpWebRequest)WebRequest.Create(mURI + "/" + ChildFolder + "/" + BeforeName);
            }
            mRequest.Credentials = mCredential;
            mRequest.Method = "RENAME";
            mRequest.RenameTo = AfterName;

            using (FtpWebResponse response = (FtpWebResponse)mRequest.GetResponse())
            {
            }
        }

        /// <summary>
        /// 指定した指定した名前のファイルをダウンロード
        /// </summary>
        /// <param name="file">ダウンロードするファイル名</param>
        /// <param name="localPath">ダウンロード先のローカルのパス</param>
        /// <param name="ChildFolder">ダウンロードするファイルがあるフォルダ名</param>
        public bool DownloadFile(string file, string localPath, string ChildFolder, out DateTime LastModifiedDateTime)
        {
            if (string.IsNullOrEmpty(ChildFolder))
            {
                mRequest = (FtpWebRequest)WebRequest.Create(mURI + "/" + file);
            }
            else
            {
                // ChildFolder is upper-cased here, as in GetDirectorys, while the file name keeps
                // its case.
                mRequest = (FtpWebRequest)WebRequest.Create(mURI + "/" + ChildFolder.ToUpper() + "/" + file);
            }
            mLogger.Info("FTP:DownloadFile=" + mRequest.RequestUri);
            mRequest.Credentials = mCredential;
            mRequest.Method = "RETR";
            // One buffer of mStreamSize bytes (102400 when created by FtpClient) is reused for
            // every read.
            byte[] transBuf = new byte[mStreamSize];

            using (FtpWebResponse response = (FtpWebResponse)mRequest.GetResponse())
            {
                using (Stream st = response.GetResponseStream())
                {
                    // FileMode.Create creates the local file or truncates an existing one, so an
                    // earlier partial download is overwritten.
                    using (FileStream fs = Utilities.FileUtil.Open(localPath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        int len = 0;
                        // Each pass copies at most one buffer; the final Read returning 0 writes
                        // nothing and ends the loop.
                        do
                        {
                            len = st.Read(transBuf, 0, transBuf.Length);
                            fs.Write(transBuf, 0, len);
                        }
                        while (len != 0);
                    }
                }
            }

            // The server gives the last-modified time only in answer to MDTM, not to RETR.
            var timestampRequest = (FtpWebRequest)WebRequest.Create(mRequest.RequestUri);
            timestampRequest.Credentials = mCredential;
            timestampRequest.Method = WebRequestMethods.Ftp.GetDateTimestamp;
            using (FtpWebResponse response = (FtpWebResponse)timestampRequest.GetResponse())
            {
                LastModifiedDateTime = response.LastModified.Date + response.LastModified.TimeOfDay;
            }

            // Returns true whenever it reaches this point; any failure in the transfer or the MDTM
            // request has already surfaced as an exception.
            return true;
        }

        /// <summary>
        /// 全ファイルサイズの取得
        /// </summary>
        /// <param name="ChildFolder">フォルダ名</param>
        public long GetAllFileSize(string ChildFolder)
        {
            // Sums FILE sizes and recurses into each subdirectory, one LIST request per folder
            // level; symlinks are ignored. E.g. a folder with a 100-byte file and a subfolder
            // "sub" holding a 50-byte file gives 150.
            long AllFileSize = 0;
            List<DIRECTORY> wdirectorys = GetDirectorys(ChildFolder, false).ToList();
            mLogger.Info("FTP:GetAllFileSize=" + mURI + "/" + ChildFolder);
            foreach (DIRECTORY entry in wdirectorys)
            {
                switch (entry.nodetype)
                {
                    case NODETYPE.FILE:
                        AllFileSize += entry.size;
                        break;

                    case NODETYPE.DIR:
                        // "." and ".." must be skipped, or the recursion would list the same
                        // folder or its parent again without end.
                        if (entry.name == "." || entry.name == "..")
                        {
                            break;
                        }
                        // The child path is joined with "/", and GetDirectorys upper-cases the
                        // whole path again at each level.
                        AllFileSize += GetAllFileSize(ChildFolder + "/" + entry.name);
                        break;
                }
            }
            return AllFileSize;
        }

        /// <summary>
        /// プロトコル名の取得
        /// </summary>
        public string GetProtocolName()
        {
            return "FTP";
        }

        /// <summary>
        /// Iterator method: no request is sent until the caller starts enumerating, and the
        /// response stays open until enumeration ends. With LimitFunc true, reading stops after
        /// mFtpTimeout seconds and the possibly cut-off last line is dropped.
        /// </summary>
        private IEnumerable<DIRECTORY> GetDirectorys(string ChildFolder, bool LimitFunc)
        {
            if (string.IsNullOrEmpty(ChildFolder))
            {
                mRequest = (FtpWebRequest)WebRequest.Create(mURI);
            }
            else
            {
                // The folder path is upper-cased before it is added to the base address.
                mRequest = (FtpWebRequest)WebRequest.Create(mURI + "/" + ChildFolder.ToUpper());
            }
            mRequest.Credentials = mCredential;
            mRequest.Method = "LIST";

            using (FtpWebResponse response = (FtpWebResponse)mRequest.GetResponse())
            {
                mLogger.Info("FTP:GetDirectorys=" + response.ResponseUri);
                string work = "";

                // BinaryからStringへ変換し、各要素を改行で分割しています
                using (Stream st = response.GetResponseStream())
                {
                    int count = 0;
                    byte[] transBuf = new byte[mStreamSize];
                    Encoding enc = Encoding.GetEncoding("UTF-8");
                    // The Decoder keeps an incomplete multibyte UTF-8 sequence between reads, so a
                    // character split across two buffers is still decoded correctly; charBuf is
                    // sized by GetMaxCharCount so one buffer's output always fits.
                    Decoder dec = enc.GetDecoder();
                    char[] charBuf = new char[enc.GetMaxCharCount(transBuf.Length)];
                    Stopwatch sw = new Stopwatch();
                    if (LimitFunc)
                    {
                        sw.Start();
                    }
                    do
                    {
                        // The elapsed time is checked only after a Read returns, so a single
                        // blocked Read is not cut short by the limit.
                        count = st.Read(transBuf, 0, transBuf.Length);
                        work += new string(charBuf, 0, dec.GetChars(transBuf, 0, count, charBuf, 0));
                        if (LimitFunc)
                        {
                            // タイムアウト
                            if (sw.Elapsed.TotalSeconds > mFtpTimeout)
                            {
                                break;
                            }
                        }
                    }
                    while (count != 0);
                }
                // Lines are split on '\n' only; the trailing '\r' of CRLF output is removed from
                // the name field later.
                String[] lines = work.Split('\n');
                for (int cnt = 0; cnt < lines.Length; cnt++)
                {
                    // 要素数が0の場合
                    if (lines[cnt] == "")
                    {
                        continue;
                    }

                    // タイムアウトの場合は最終行を読み飛ばす
                    if (LimitFunc)
                    {
                        if (cnt == (lines.Length - 1))
                        {
                            continue;
                        }
                    }
                    DIRECTORY directory;
                    directory = new DIRECTORY();
                    // E.g. "-rw-r--r-- 1 user group 1234 <month> <day> <time> a.log" gives nine
                    // fields, size 1234 at index 4 and name a.log at index 8. Lines with any other
                    // field count, such as "total 8" or names containing spaces, are skipped.
                    String[] words = lines[cnt].Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length != UNIX_FIELD_COUNT)
                    {
                        continue;
                    }
                    // The first character of the permission field picks the kind: '-' file, 'd'
                    // directory, 'l' symlink; any other kind is skipped.
                    String kind = words[0].Substring(0, 1);
                    if (kind == "-")
                        directory.nodetype = NODETYPE.FILE;
                    else if (kind == "d")
                        directory.nodetype = NODETYPE.DIR;
                    else if (kind == "l")
                        directory.nodetype = NODETYPE.SYMLINK;
                    else
                    {
                        continue;
                    }
                    directory.name = words[UNIX_NAME_POSITION].Replace("\r", "");
                    // long.Parse throws on a non-numeric size field, which ends the enumeration
                    // with that exception.
                    directory.size = long.Parse(words[UNIX_SIZE_POSITION]);
                    yield return directory;
                    directory = new DIRECTORY();
                }
            }
        }
    }
}
