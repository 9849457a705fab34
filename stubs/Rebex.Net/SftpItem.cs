// Stand-in for Rebex.Net.SftpItem (outside library not used here), written from the project's
// callers: one entry of a remote directory listing, built from an SSH.NET SftpFile.
using Renci.SshNet.Sftp;

namespace Rebex.Net
{
    public class SftpItem
    {
        internal SftpItem(SftpFile file)
        {
            Name = file.Name;
            IsDirectory = file.IsDirectory;
            IsFile = file.IsRegularFile;
            Length = file.Length;
        }

        public string Name { get; }

        public bool IsDirectory { get; }

        public bool IsFile { get; }

        public long Length { get; }
    }
}
