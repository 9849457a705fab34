/*
 * Protocol type plus the operations a file-transfer client offers, so FTP and SFTP clients can be
 * swapped freely. DownloadFile also returns a last-modified time through its out parameter.
 */
using System.Collections.Generic;

namespace ALog.Domain.Common.FtpRequest
{
    public enum FtpConnectionType : uint
    {
        Undefined = 0,
		FTP = 1,
        SFTP = 2,
    }

    public interface IFtp
    {
        bool Exists(string fileOrFolder, string childFolder);
        bool CreateFolder(string Folders);
        void DeleteFile(string Folder, string file);
        void DeleteFileAll(string Folder);
        List<string> FileListup(string ChildFolder);	
        void Rename(string BeforeName, string AfterName, string ChildFolder = null);
        bool DownloadFile(string file, string localPath, string ChildFolder, out System.DateTime LastModifiedDateTime);
        long GetAllFileSize(string FolderName);
		string GetProtocolName();
	}
}
