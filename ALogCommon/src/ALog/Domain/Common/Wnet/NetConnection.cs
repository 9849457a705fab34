/*
 * Holds one WNet connection to a server's IPC$ share under a given account and offers connect,
 * disconnect and retry sequences around it. Connect calls WNetAddConnection2 and maps an existing
 * connection to a Conflict result, while every other failure becomes an ALogUseCaseException.
 * Disconnect logs the user of the current connection before cancelling it and never throws.
 * ThrowIfError checks every result in one place and fetches the provider's text when an extended
 * error is reported. Disposal cancels the connection only when the instance was built with
 * disconnect set to true.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;

using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;

namespace ALog.Domain.Common.Wnet
{
    public class NetConnection : IDisposable
    {
        string serverName { get; set; }
        string serverUNC { get; set; }
        string userName { get; set; }
        string passWord { get; set; }
        /// <summary>
        /// When true, disposal also cancels the connection; it is false unless a constructor is
        /// told otherwise.
        /// </summary>
        bool disconnectEverySession { get; set; }
        IInternalLog logger { get; set; }

        public NetConnection(string serverName, string userName, string passWord, bool disconnect = false) : this(serverName, "IPC$", new Account(userName, passWord), disconnect) { }
        public NetConnection(string serverName, Account account, bool disconnect = false) : this(serverName, "IPC$", account, disconnect) { }
        /// <summary>
        /// Both public constructors end here with the IPC$ share; the stored user name is the
        /// account's AccountDomainUserNameEx, which is also what results and error data report.
        /// </summary>
        private NetConnection(string serverName, string path, Account account, bool disconnect = false)
        {
            logger = InternalLog.GetLogger();
            this.serverName = serverName;
            this.serverUNC = PathUtil.GetUncPath(serverName, path);
            this.userName = account.AccountDomainUserNameEx;
            this.passWord = account.Password;
            this.disconnectEverySession = disconnect;
        }


        /// <summary>
        /// Only Win32Exception is wrapped; results 0 and 1219 return normally.
        /// </summary>
        public ConnectionResult Connect()
        {
            try
            {
                return this.ConnectInternal();
            }
            catch (Win32Exception e)
            {
                //Network関連っぽいのは全部ALogUseCaseExceptionにしてるだけ
                throw new ALogUseCaseException(MessageID.DOM_E_7151, e, serverName, userName);
            }
        }

        public ConnectionResult Reconnect()
        {
            // Disconnect never throws, so having no earlier connection does not stop the new
            // attempt.
            this.Disconnect();
            return this.Connect();
        }
        public ConnectionResult ReconnectStrictly()
        {
            this.Disconnect();
            // Waits 15 seconds between dropping and re-adding the connection.
            Thread.Sleep(15 * 1000);
            return this.Connect();
        }
        /// <summary>
        /// Reconnects, and if that fails waits 3 seconds and connects once more, letting a second
        /// failure propagate. It then probes the server, and if the probe fails it drops the
        /// connection, waits 15 seconds and connects again, returning the last result. The worst
        /// case adds 18 seconds of waiting.
        /// </summary>
        public ConnectionResult ReconnectToAccessOrStrictRetry()
        {
            ConnectionResult retval;
            try
            {
                retval = Reconnect();
            }
            catch (Exception e)
            {
                logger.Info("(Avoid possible error) Network connection cannot be added. It will be retried only once after a while...  [Error:" + e.ToRecursiveMessage() + "]");
                Thread.Sleep(3000);
                retval = Connect();
            }
            //try to access after reconnection
            try
            {
                TryToAccess();
            }
            catch (Exception e)
            {
                logger.Info("(Avoid possible error) Network connection can be added but actual network resource cannot be accessed. It will be retried only once after a while...  [Error:" + e.ToRecursiveMessage() + "]");
                retval = ReconnectStrictly();
            }

            return retval;
        }

        //IPC を張ることで、Enumerate とかを他の API に依存しないようにする
        public void Disconnect()
        {
            try
            {
                string user;
                // Looked up only for the log line; its return value is ignored.
                GetCurrentConnectionUser(out user);
                logger.Info("Current connection user [WNetGetUser (server:" + serverUNC + ")]: " + user);
                DisconnectInternal();
            }
            catch (Exception e)
            {
                // Any failure, including one from the cancellation, is only logged so that callers
                // such as Reconnect can carry on.
                logger.Info("failed to Disconnect: {0}", e.ToDetailString());
            }
        }

        /// <summary>
        /// Getting the first share is enough to show the connection works; a server that does not
        /// support the query also counts as reachable.
        /// </summary>
        public void TryToAccess()
        {
            try
            {
                //アクセスできるかどうかを確認するだけ
                var exists = SharedResourceInformation.EnumerateShareInfo1(serverName).Any();
            }
            catch (Win32Exception e) when (e.NativeErrorCode == 50) //ERROR_NOT_SUPPORTED
            {
            }
        }
        private ConnectionResult ConnectInternal()
        {
            var nr = new WNetConnectionAPI.NetResource
            {

                dwScope = WNetConnectionAPI.ResourceScope.Global,

                dwType = WNetConnectionAPI.ResourceType.Disk,
                dwDisplayType = WNetConnectionAPI.ResourceDisplayType.Share,
                dwUsage = WNetConnectionAPI.ResourceUsage.None,
                lpRemoteName = serverUNC,
            };

            // Flags are 0, so the connection is not remembered in the user profile.
            var result = WNetConnectionAPI.WNetAddConnection2(nr, passWord, userName, 0);
            logger.Info("WNetAddConnection2 (server:{0}, user:{1}): {2}", nr.lpRemoteName, userName, result);
            // ThrowIfError lets 1219 through, which is why the check below can still see it.
            ThrowIfError(result, "WNetAddConnection2");

            if (result == 1219) //1219 （すでにIPC$にコネクトしてるからINFO）
            {
                // A Conflict result carries no account name.
                return new ConnectionResult() { Status = ConnectionStatus.Conflict };
            }
            else
            {
                return new ConnectionResult()
                {
                    Status = ConnectionStatus.Connecting,
                    AccountName = userName,
                };
            }
        }

        private void DisconnectInternal()
        {
            // The force argument is true, so the connection is cancelled even if files are open on
            // it.
            var result = WNetConnectionAPI.WNetCancelConnection2(serverUNC, 0, true);

            logger.Info("WNetCancelConnection2 (server:{0}):  {1}", serverUNC, result);
            if (result != 2250) //2250 （すでにIPC$にコネクトされてないからINFO）
            {
                ThrowIfError(result, "WNetCancelConnection2");
            }
        }

        private bool GetCurrentConnectionUser(out string user)
        {
            // Starts with room for 100 characters; on ERROR_MORE_DATA the API writes the needed
            // length into len, and one retry uses it.
            uint len = 100;
            var sb = new StringBuilder((int)len);
            var result = WNetConnectionAPI.WNetGetUser(serverUNC, sb, ref len);
            if (result == 234) //ERROR_MORE_DATA
            {
                sb = new StringBuilder((int)len);
                result = WNetConnectionAPI.WNetGetUser(serverUNC, sb, ref len);
            }
            user = sb.ToString();
            if (result == 0) //NO_ERROR
            {
                return true;
            }
            else if (result == 2250) //ERROR_NOT_CONNECTED
            {
                return false;
            }
            else
            {
                try
                {
                    ThrowIfError(result, "WNetGetUser");
                }
                catch (Win32Exception e)
                {
                    // Other errors become a readable string in user rather than an exception, so
                    // the logging in Disconnect gets a value either way.
                    user = string.Format("Error ({0}: {1})", e.NativeErrorCode, e.Message);
                }
                return false;
            }
        }

        private void ThrowIfError(uint result, string api)
        {
            // For the extended-error result, WNetGetLastError supplies the provider name, code and
            // message, which are thrown as a 1208 exception; if that lookup fails, the generic
            // exception below is thrown instead.
            if (result == 1208)
            {
                //拡張エラーが返す16 進数の値はひどい内容なので、あたらめて取る
                var eBuf = new StringBuilder(512);
                var nameBuf = new StringBuilder(512);
                uint extErr = 0;
                uint wErrorResult = WNetConnectionAPI.WNetGetLastError(ref extErr, eBuf, 512, nameBuf, 512);
                if (wErrorResult == 0)
                {
                    var str = string.Format("{0}:{1}:{2}", nameBuf, extErr, eBuf);
                    throw new Win32Exception(1208, str).SetApiName(api).WithData("RemoteName", serverUNC).WithData("UserName", userName).WithData("ExtendedError", str);
                }
            }
            // 1219, an existing connection, is not treated as an error; every other non-zero
            // result throws with the share and user name attached.
            if (result != 0 && result != 1219)
            {
                throw new Win32Exception((int)result).SetApiName(api).WithData("RemoteName", serverUNC).WithData("UserName", userName);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// The finalizer can still disconnect when disconnectEverySession is set, because
        /// Disconnect runs outside the disposing branch.
        /// </summary>
        ~NetConnection()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        bool disposed = false;
        protected virtual void Dispose(bool disposing)
        {
            if (disposed) { return; }
            disposed = true;
            if (disposing)
            {
            }

            if (this.disconnectEverySession)
            {
                this.Disconnect();
            }
        }

        #endregion
    }
}
