// Stand-in for Rebex.Net.Sftp (outside library not used here), written from the project's callers.
// Connect checks that an SSH server answers at host:port; Login opens the SFTP session through
// SSH.NET, and the file operations hand on to SSH.NET's SftpClient, relative to its working
// directory.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Renci.SshNet;

namespace Rebex.Net
{
    public class Sftp : IDisposable
    {
        private const int DefaultPort = 22;

        private SftpClient client;
        private string host;
        private int port;
        private Encoding encoding = Encoding.UTF8;

        public Encoding Encoding
        {
            get { return encoding; }
            set
            {
                encoding = value;
                if (client != null)
                    client.ConnectionInfo.Encoding = value;
            }
        }

        public EndPoint RemoteEndPoint
        {
            get
            {
                if (host == null)
                    return null;
                IPAddress ip;
                return IPAddress.TryParse(host, out ip) ? (EndPoint)new IPEndPoint(ip, port) : new DnsEndPoint(host, port);
            }
        }

        public void Connect(string serverName)
        {
            Connect(serverName, DefaultPort);
        }

        /// <summary>
        /// Opens a TCP connection and reads the server's SSH identification line; the session
        /// itself is opened by Login, which needs the credentials.
        /// </summary>
        public void Connect(string serverName, int serverPort)
        {
            // Rebex's Connect opens the SSH session itself, but here it only checks that a server
            // sends an identification line starting with "SSH-" and then closes the socket. If no
            // such line arrives, it throws IOException. Login then opens a second, separate
            // connection to the stored host and port.
            using (var tcp = new TcpClient())
            {
                tcp.ReceiveTimeout = 30000;
                tcp.Connect(serverName, serverPort);
                using (var reader = new StreamReader(tcp.GetStream(), Encoding.ASCII))
                {
                    string line;
                    do
                    {
                        line = reader.ReadLine();
                    } while (line != null && !line.StartsWith("SSH-", StringComparison.Ordinal));
                    if (line == null)
                        throw new IOException($"No SSH server answered at {serverName}:{serverPort}.");
                }
            }
            host = serverName;
            port = serverPort;
        }

        public void Login(string userName, string password)
        {
            if (host == null)
                throw new InvalidOperationException("Not connected.");
            var info = new PasswordConnectionInfo(host, port, userName, password) { Encoding = encoding };
            client = new SftpClient(info);
            client.Connect();
        }

        public void Disconnect()
        {
            if (client != null)
            {
                if (client.IsConnected)
                    client.Disconnect();
                client.Dispose();
                client = null;
            }
            host = null;
        }

        public string GetCurrentDirectory()
        {
            return Client.WorkingDirectory;
        }

        public void ChangeDirectory(string path)
        {
            Client.ChangeDirectory(path);
        }

        public void CreateDirectory(string path)
        {
            Client.CreateDirectory(FullPath(path));
        }

        public bool DirectoryExists(string path)
        {
            return Client.Exists(FullPath(path)) && Client.GetAttributes(FullPath(path)).IsDirectory;
        }

        public bool FileExists(string path)
        {
            return Client.Exists(FullPath(path)) && Client.GetAttributes(FullPath(path)).IsRegularFile;
        }

        /// <summary>The entries of the current directory, "." and ".." included.</summary>
        public SftpItemCollection GetList()
        {
            return new SftpItemCollection(Client.ListDirectory(Client.WorkingDirectory).Select(f => new SftpItem(f)).ToList());
        }

        public void DeleteFile(string path)
        {
            Client.DeleteFile(FullPath(path));
        }

        public void Rename(string fromPath, string toPath)
        {
            Client.RenameFile(FullPath(fromPath), FullPath(toPath));
        }

        public Stream GetDownloadStream(string remotePath)
        {
            return Client.OpenRead(FullPath(remotePath));
        }

        public DateTime GetFileDateTime(string remotePath)
        {
            return Client.GetLastWriteTime(FullPath(remotePath));
        }

        public void Dispose()
        {
            Disconnect();
        }

        /// <summary>
        /// A relative path is taken from the current directory, which SSH.NET keeps on this side.
        /// </summary>
        private string FullPath(string path)
        {
            return path.StartsWith("/", StringComparison.Ordinal) ? path : Client.WorkingDirectory.TrimEnd('/') + "/" + path;
        }

        private SftpClient Client
        {
            get
            {
                if (client == null || !client.IsConnected)
                    throw new InvalidOperationException("Not logged in.");
                return client;
            }
        }
    }
}
