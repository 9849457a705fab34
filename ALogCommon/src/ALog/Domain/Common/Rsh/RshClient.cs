/*
 * Runs a command on a remote host over the rsh protocol with raw sockets and reports whether it
 * succeeded. RshConfig supplies the host, account, password and a preferred local port. RunInner
 * binds a local port, opens a listener on a second port for the error channel, connects to remote
 * port 514 and sends four NUL-terminated strings; ReceiveListener then reads the main channel
 * while a callback on another thread collects error-channel text. The two sides share
 * isOpenErrorPort, isErrorPortReceived and errorMessages, and a run succeeds only when the remote
 * sends the success byte and nothing arrives on the error channel.
 */
using ALog.Domain.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ALog.Domain.Common.Rsh
{
    /// <summary>
    /// Rshをする際の設定情報を保持するクラス
    /// </summary>
    public class RshConfig
    {
        /// <summary>
        /// 送信対象のホスト
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// r-USER-PARAMETERのプロパティ
        /// </summary>
        public string RUserParameter
        {
            get
            {
                // Joins account and password as "account:password"; RunInner sends this as the
                // third request string.
                return string.Format("{0}:{1}", RemoteUserAccount, RemoteUserPassword);
            }
        }

        /// <summary>
        /// 送信先のアカウント名
        /// </summary>
        public string RemoteUserAccount { get; set; }

        /// <summary>
        /// 送信先のアカウントパスワード
        /// </summary>
        public string RemoteUserPassword { get; set; }

        /// <summary>
        /// ローカルのポート番号
        /// </summary>
        public int LocalPort { get; set; }
    }

    /// <summary>
    /// ReceiveMessages and errorMessages are reset at the start of every run, so after Run they
    /// describe only the latest command.
    /// </summary>
    public class RshClient
    {
        /// <summary>
        /// デフォルトの送信先ポート番号
        /// </summary>
        private const int DEFAULT_REMOTE_PORT = 514;

        /// <summary>
        /// Sent as the second request string; InitializeVariable fills it from RemoteUserAccount.
        /// </summary>
        private string localMachineUserParameter;

        private Encoding socketEncoding = null;

        private RshConfig config = null;

        /// <summary>
        /// コマンド実行の際の最大待機タイムアウト(ミリ秒)
        /// </summary>
        private readonly int COMMAND_TIMEOUT = (10 * 1000);

        /// <summary>
        /// True from the creation of the error listener until its callback finishes;
        /// ReceiveListener polls it from another thread, hence volatile.
        /// </summary>
        private volatile bool isOpenErrorPort;

        /// <summary>
        /// Set when any text or exception arrives on the error channel; it turns an otherwise
        /// successful run into false.
        /// </summary>
        private volatile bool isErrorPortReceived;

        private int remotePort;

        /// <summary>
        /// Static, so port search, binding and the whole exchange are serialized across every
        /// RshClient instance in the process.
        /// </summary>
        private static object thisLock = new object();

        /// <summary>
        /// ロガー
        /// </summary>
        private IInternalLog logger;

        /// <summary>
        /// 最初に発生したエラーメッセージ
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                // The first recorded message, or an empty string when there is none.
                if (errorMessages.Count > 0)
                {
                    return errorMessages[0];
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// 送信側から受け取ったメッセージ
        /// </summary>
        public List<string> ReceiveMessages { get; private set; }

        private List<string> errorMessages = new List<string>();

        /// <summary>
        /// ローカルマシンのIPアドレス
        /// </summary>
        private IPAddress localIP
        {
            get
            {
                return IPAddress.Any;
            }
        }

        /// <summary>
        /// 送信先マシンのIPアドレス
        /// </summary>
        private IPAddress remoteIP
        {
            get
            {
                // Resolved again on each access; the first address returned is used, and a host
                // with no addresses throws ArgumentException.
                var ipAddresses = Dns.GetHostAddresses(config.Host);
                if (!ipAddresses.Any())
                {
                    throw new ArgumentException("could not resolve host address: " + config.Host);
                }

                return ipAddresses[0];
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="config">rshをする際に使用した設定情報</param>
        public RshClient(RshConfig config)
        {
            this.logger = InternalLog.GetLogger();

            InitializeVariable(config);
        }

        /// <summary>
        /// r-USER-PARAMETERやローカルPORT等の、初期情報のセット
        /// </summary>
        /// <param name="config">rshをする際に使用した設定情報</param>
        private void InitializeVariable(RshConfig config)
        {
            this.socketEncoding = Encoding.UTF8;

            if (config == null)
            {
                throw new ArgumentNullException();
            }

            this.config = new RshConfig();

            remotePort = DEFAULT_REMOTE_PORT;

            this.config.Host = config.Host;
            localMachineUserParameter = config.RemoteUserAccount;
            this.config.RemoteUserAccount = config.RemoteUserAccount;
            this.config.RemoteUserPassword = config.RemoteUserPassword;
            // LocalPort is kept only within 515–1023 or 49152–65535; anything else, including 0,
            // becomes 1023. E.g. 600 stays 600, while 514 and 2000 both become 1023.
            this.config.LocalPort = ((config.LocalPort > DEFAULT_REMOTE_PORT && config.LocalPort <= 1023) || (config.LocalPort > 49151 && config.LocalPort <= 65535)) ? config.LocalPort : 1023;
        }

        /// <summary>
        /// 通信する前に、送受信対象に対してrshを実行出来るかどうか検証する
        /// </summary>
        public void ValidateConnectivity()
        {
            try
            {
                // echo serves as a probe; a false result becomes an exception carrying the first
                // error message, then is wrapped with account and host.
                if (!RunInner("echo"))
                {
                    throw new Exception(ErrorMessage);
                }
            }
            catch (Exception ex)
            {
                throw new ALogUseCaseException(MessageID.RshConnectError, ex, new object[] { config.RemoteUserAccount, config.Host });
            }
        }

        /// <summary>
        /// rshコマンドを実行する。
        /// </summary>
        public bool Run(string command)
        {
            try
            {
                return RunInner(command);
            }
            catch (Exception e)
            {
                // Run never throws: an exception from RunInner is logged and turned into false,
                // and details remain in ErrorMessage and ReceiveMessages.
                logger.Info("rsh failed. [{0}]", e.ToDetailString());

                return false;
            }
        }

        /// <summary>
        /// rshコマンドを実行する。
        /// </summary>
        private bool RunInner(string command)
        {
            // エラー処理用のポートのリスナー
            TcpListener errorPortListener = null;

            // Per-run state is reset; errorMessages is cleared under lock(this) because the
            // error-channel callback adds to it from another thread.
            ReceiveMessages = new List<string>();
            isErrorPortReceived = false;
            lock (this)
            {
                errorMessages.Clear();
            }

            logger.Info("Run rsh command: {0}", command);

            try
            {
                using (Socket socket = CreateSocket())
                {
                    // Holding thisLock from the port search through Bind and the whole exchange
                    // keeps another instance in this process from taking the same free port in
                    // between.
                    lock (thisLock)
                    {
                        // rsh送信用のポート番号を取得
                        int localPort = GetNotUseEndPointPortNo(config.LocalPort);
                        logger.Info("Get local send port.[port:{0}]", localPort);

                        // rshコマンド送信用のソケットをバインド
                        socket.Bind(new IPEndPoint(localIP, localPort));
                        // The error-channel port is searched downward from just below the send
                        // port, e.g. send port 1023 starts the search at 1022. With a send port of
                        // 514 the search from 513 has no candidates and throws.
                        int errorListenerPortNo = GetNotUseEndPointPortNo(localPort - 1);
                        IPEndPoint errorListenerIpEndpoint = new IPEndPoint(IPAddress.Any, errorListenerPortNo);

                        // rshのエラー処理用ポートのリスナーを作成
                        errorPortListener = new TcpListener(errorListenerIpEndpoint);
                        // Set before the listener starts, so ReceiveListener cannot see false
                        // before the callback has had a chance to run.
                        this.isOpenErrorPort = true;

                        // エラー用ポートのリスナー開始。
                        BeginErrorPortListener(errorPortListener);

                        // rshコマンドの送信先へ接続
                        IPEndPoint remoteEP = new IPEndPoint(remoteIP, remotePort);
                        socket.Connect(remoteEP);

                        // rshコマンドに対応するポートリスナー情報を送信
                        Send(socket, errorListenerIpEndpoint.Port.ToString() + '\0');
                        Send(socket, localMachineUserParameter + '\0');
                        Send(socket, config.RUserParameter + '\0');

                        // rshコマンド情報を送信
                        Send(socket, command.Trim() + '\0');

                        // rshコマンドに対応するポート番号をcloseするタイミングは、内部でしている。
                        bool result = ReceiveListener(socket, errorListenerPortNo);

                        // Stopping the listener here also ends a pending accept if the remote
                        // never connected to the error port.
                        errorPortListener.Stop();

                        // rshコマンド用のポートをcloseする。
                        if (socket.Connected)
                        {
                            socket.Close();
                        }

                        // コマンドのメッセージの結果を返す。
                        return result;
                    }
                }
            }
            finally
            {
                try
                {
                    // The finally block stops the listener on every exit path, exceptions
                    // included; errors from Stop are swallowed so they cannot replace the original
                    // exception.
                    errorPortListener?.Stop();
                }
                catch { }
            }
        }

        /// <summary>
        /// ソケットの生成情報のセット
        /// </summary>
        /// <returns>生成したソケット</returns>
        private Socket CreateSocket()
        {
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            return socket;
        }

        /// <summary>
        /// 空いているポート番号を取得する
        /// </summary>
        /// <param name="from">ポート番号取得の際、開始するポート番号</param>
        /// <returns>空いているポート番号</returns>
        private int GetNotUseEndPointPortNo(int from)
        {
            // Scans downward from "from" to just above the floor (513 when from is 1023 or less,
            // 49151 otherwise) and returns the first port not used as the local end of any active
            // TCP connection. E.g. from 1023 with 1023 and 1022 busy returns 1021. If the
            // connection table cannot be read, from-1 is returned unchecked; if every port in
            // range is busy, it throws.
            int ret = -1;

            TcpConnectionInformation[] tcpConnection = null;
            try
            {
                IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
                tcpConnection = ipGlobalProperties.GetActiveTcpConnections();

            }
            catch
            {
                return from - 1;
            }

            int to = (from <= 1023) ? 513 : 49151;
            for (int port = from; port > to; port--)
            {
                bool isUse = Array.Exists(tcpConnection, tcpi => (tcpi.LocalEndPoint.Port == port));
                if (isUse)
                {
                    continue;
                }
                else
                {
                    ret = port;
                    break;
                }
            }

            if (ret == -1)
            {
                throw new Exception("There is no empty port.");
            }

            return ret;
        }

        /// <summary>
        /// エラー処理用ポートのリスナーを開始する
        /// </summary>
        private void BeginErrorPortListener(TcpListener listener)
        {
            listener.Start();

            // Accepts a single connection on the error port; the callback runs on another thread
            // and gets the listener back through AsyncState.
            listener.BeginAcceptSocket(ar =>
            {
                try
                {
                    // 通信処理
                    logger.Info("Start rsh error port listeing.[port:{0}]", (listener.LocalEndpoint as IPEndPoint)?.Port ?? 0);

                    // EndAcceptSocket is called only while the listener's socket still exists and
                    // is bound.
                    if (listener.Server != null && listener.Server.IsBound)
                    {
                        TcpListener tcpListener = (TcpListener)ar.AsyncState;
                        using (Socket socket = tcpListener.EndAcceptSocket(ar))
                        {
                            byte[] receiveBytes = new byte[256];
                            int receiveSize;
                            // Reads until the remote closes the error channel; each chunk is
                            // ASCII-decoded, stripped of NULs, recorded as an error and marks the
                            // run as failed.
                            while ((receiveSize = socket.Receive(receiveBytes)) > 0)
                            {
                                WriteErrorMessage(Encoding.ASCII.GetString(receiveBytes, 0, receiveSize).Replace("\0", ""));
                                isErrorPortReceived = true;

                            }

                            logger.Info("Error port listening socket was closed.");
                        }
                    }
                    // 通信処理
                    logger.Info("End rsh error port listening.");
                }
                catch (Exception e)
                {
                    // A failure on the error channel also counts as error output, so the run
                    // returns false.
                    isErrorPortReceived = true;
                    WriteErrorMessage(e.Message);
                    logger.Info("Rsh error port listener was failed to communicate. (reason:{0})", e.Message);
                    logger.Info("{0}", e.ToDetailString());
                    logger.Info("{0}", e.ToDisplayData());
                }
                finally
                {
                    // Cleared on every path so that the wait loop in ReceiveListener can end.
                    this.isOpenErrorPort = false;
                }
            }, listener);
        }

        /// <summary>
        /// 送信
        /// </summary>
        /// <param name="socket">送信に使うソケット</param>
        /// <param name="msg">string</param>
        private void Send(Socket socket, string msg)
        {
            // All request strings are encoded as UTF-8, while received text is decoded as ASCII.
            byte[] sendbytes = socketEncoding.GetBytes(msg);
            socket.Send(sendbytes, sendbytes.Length, SocketFlags.None);
        }

        /// <summary>
        /// rshコマンドの送信元のポートから、送られてくる通信を受信すると共に、
        /// 送信先から送られてくるエラー処理用のポートへのメッセージの有無を参照し、
        /// 正常終了しているかどうか判定する
        /// </summary>
        /// <param name="socket">rshコマンドを送信したソケット</param>
        /// <param name="errorListenerPortNo">送信先から送られてくるエラーメッセージを通知するポート番号</param>
        /// <returns>正常終了していればtrue</returns>
        private bool ReceiveListener(Socket socket, int errorListenerPortNo)
        {
            bool isOk = false;
            bool isHandled = true;

            var receiveBytes = new byte[256];
            int receiveSize;
            // Formats the port number for the status lines added to ReceiveMessages.
            string errorListenerPort = errorListenerPortNo.ToString("#");

            // タイムアウト時はSocketExceptionが発生する。※この場合は異常扱い
            socket.ReceiveTimeout = COMMAND_TIMEOUT;

            try
            {
                // 通信処理
                logger.Info("Start rsh main port receiving.");

                // Reads until the remote closes the main channel; a 10-second receive timeout
                // applies to each Receive.
                while ((receiveSize = socket.Receive(receiveBytes)) > 0)
                {
                    int messageBeginIndex = 0;

                    // Only the first chunk carries the rsh status byte: 0 means success and 1
                    // failure. Any other first byte leaves isOk false and keeps the whole chunk as
                    // text. E.g. a first chunk of byte 1 followed by "xy" adds "Receive NG!
                    // PORT:n" and then "xy".
                    if (isHandled)
                    {
                        isHandled = false;
                        if (receiveBytes[0] == 0)
                        {
                            messageBeginIndex = 1;
                            ReceiveMessages.Add(string.Format("Receive OK! PORT:{0}", errorListenerPort));
                            logger.Info("rsh OK.");

                            isOk = true;
                        }
                        else if (receiveBytes[0] == 1)
                        {
                            messageBeginIndex = 1;
                            ReceiveMessages.Add(string.Format("Receive NG! PORT:{0}", errorListenerPort));
                            logger.Info("rsh NG.");

                            isOk = false;
                        }

                        // A chunk holding only the status byte adds nothing further.
                        if (messageBeginIndex == receiveSize)
                        {
                            continue;
                        }
                    }

                    string r = Encoding.ASCII.GetString(receiveBytes, messageBeginIndex, receiveSize - messageBeginIndex);
                    ReceiveMessages.Add(r);
                }

                // 通信処理
                logger.Info("End rsh main port receiving.");
            }
            catch (SocketException e)
            {
                // Any SocketException, a timeout included, is rethrown as TimeoutException, which
                // Run turns into false and ValidateConnectivity into ALogUseCaseException.
                throw new TimeoutException("Error occurs in RSH command execution.", e);
            }

            // この時点ではrsh用のエラーポートのポートが開いているはず。
            // ポートが閉じるのを待つのは、メッセージが正常で、エラーポートが開いている場合。
            DateTime start = DateTime.Now;
            // Polls every 100 ms for up to COMMAND_TIMEOUT (10 s) for the error-channel callback
            // to finish; this depends on the remote connecting to the error port and then closing
            // it.
            while (isOpenErrorPort && (DateTime.Now - start) <= TimeSpan.FromMilliseconds(COMMAND_TIMEOUT))
            {
                Thread.Sleep(100);
            }

            if (isOpenErrorPort)
            {
                //エラーポートがタイムアウトしたら処理を強制的に終了させる
                throw new TimeoutException("Time out occurs in RSH command execution.");
            }
            else
            {
                if (!isOk)
                {
                    // ReceiveMessages[0] is the status line added above, so [1] is normally the
                    // first text the remote sent after the failure byte.
                    if (ReceiveMessages.Count >= 2)
                    {
                        WriteErrorMessage(ReceiveMessages[1]);
                    }
                    else if (ReceiveMessages.Count == 1)
                    {
                        WriteErrorMessage(ReceiveMessages[0]);
                    }
                    else
                    {
                        WriteErrorMessage("None of messages was revieved. Maybe firewall prevends packet.");
                    }

                    return false;
                }
                else
                {
                    // The success byte with any error-channel output still counts as failure.
                    if (isErrorPortReceived)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// エラーメッセージを記録する
        /// </summary>
        /// <param name="message">メッセージ</param>
        private void WriteErrorMessage(string message)
        {
            // Uses the same lock as the clear in RunInner, since this runs both on the caller's
            // thread and in the listener callback.
            lock (this)
            {
                errorMessages.Add(message);
                logger.Info("rsh received error string : {0}", message);
            }
        }
    }
}
