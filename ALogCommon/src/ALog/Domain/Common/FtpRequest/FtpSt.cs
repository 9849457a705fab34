/*
 * Holds shared FTP definitions: field positions for parsing Unix-style LIST lines, the DIRECTORY
 * entry and NODETYPE used by Ftp, and a reachability check that logs in and sends one PWD command.
 */
using System;
using System.IO;
using System.Net;

namespace ALog.Domain.Common.FtpRequest
{
    public static class FtpSt
    {
        /// <summary>
        /// A Unix "ls -l" line splits into nine space-separated fields, with the size at index 4
        /// and the name at index 8, counting from 0.
        /// </summary>
        public  const   int     UNIX_FIELD_COUNT        = 9;
        public  const   int     UNIX_SIZE_POSITION      = 4;
        public  const   int     UNIX_NAME_POSITION      = 8;

        public const string ProtocolName = "FTP";

        public struct DIRECTORY
        {
            public  string   name;
            public  long     size;
            public  NODETYPE nodetype;
        }

        public enum NODETYPE
        {
            UNKNOWN = -1,
            DIR = 0,
            FILE = 1,
            SYMLINK = 2
        }

        public static void CheckAlive(string Server, string PortNo, string Path,
                                            string User, string PW, IInternalLog logger)
        {
            string wpath = string.IsNullOrEmpty(Path) ? string.Empty : Path;
            // Port -1 makes UriBuilder use the scheme's default port until PortNo replaces it;
            // Int32.Parse throws for a non-numeric PortNo.
            var builder  = new UriBuilder("ftp", Server, -1, wpath);
            if (!string.IsNullOrEmpty(PortNo))
            {
                builder.Port = Int32.Parse(PortNo);
            }
            Uri uri = builder.Uri;

            if (!CheckUri(uri, logger))
            {
                throw new ALogUseCaseException(MessageID.FtpServerConnectFail,
                    string.IsNullOrEmpty(PortNo) ? Server : Server + ":" + PortNo, uri.LocalPath, ProtocolName);
            }
            NetworkCredential mCredential = new NetworkCredential(User, PW);
            FtpWebRequest mRequest = (FtpWebRequest)WebRequest.Create(uri);
            mRequest.Credentials = mCredential;
            // PWD proves that login works; GetResponse throws on a connection or login failure,
            // and the response is closed straight away.
            mRequest.Method = "PWD";
            FtpWebResponse mResponse = (FtpWebResponse)mRequest.GetResponse();
            mResponse.Close();
        }

        public static bool CheckUri(Uri uri, IInternalLog logger)
        {
            // Only the ftp scheme passes; any other scheme is logged with its local path and
            // rejected.
            if (uri.Scheme != Uri.UriSchemeFtp)
            {
                logger.LogMessage(MessageID.FtpServerFtpNotUse, uri.LocalPath);
                return false;
            }
            return true;
        }
    }
}
