/*
 * Holds the settings for one file-transfer target: connection type, host, a port kept as a string,
 * credentials, and remote and local folders. It also carries a timeout defaulting to 300, state
 * for one listing and a file name marked for deletion. FtpFileInfo groups a listing's type, file
 * names, size, date text and the list of collected names.
 */
using ALog.Domain.Common.FtpRequest;
using System;
using System.Collections.Generic;

namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    public class FtpInfo
    {
        public FtpConnectionType FtpType { get; set; }

        /// <summary>
        /// ホスト名
        /// </summary>
        public String hostname = null;

        /// <summary>
        /// ホスト情報（ポート番号）
        /// </summary>
        public String PortNo = null;

        /// <summary>
        /// アカウント情報（ユーザ名）
        /// </summary>
        public String User = null;

        /// <summary>
        /// アカウント情報（パスワード）
        /// </summary>
        public String PW = null;

        /// <summary>
        /// フォルダ情報（リモートフォルダ名）
        /// </summary>
        public String RemoteDir = null;

        /// <summary>
        /// フォルダ情報（ローカルフォルダ名）
        /// </summary>
        public String LocalDir = null;

        public int mFtpTimeout = 300;

        /// <summary>
        /// Created with the object, so listinfo is never null unless reassigned.
        /// </summary>
        public FtpFileInfo listinfo = new FtpFileInfo();

        public String deletetargetfile = null;

    }

    public class FtpFileInfo
    {
        public int type;
        public String listfilename;
        public String filename;
        public Int64 filesize;
        public String datetimestr;

        public List<String> ftpfiles;

    }
}
