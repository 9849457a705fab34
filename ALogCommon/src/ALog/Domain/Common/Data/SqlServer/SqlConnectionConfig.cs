/*
 * Holds SQL Server connection settings and opens connections from them. OpenWithImpersonate
 * validates the settings through CreateConnectionString, logs on as the configured Windows account
 * when that is asked for, opens the SqlConnection and hands it to the caller, who owns it.
 * ValidateConnectivity adds an optional same-host check and maps failures to DOM_E_7041 or
 * DOM_E_7043. The password is stored only in encrypted form and decrypted on each read.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using ALog.Domain.Common.Resources;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;

namespace ALog.Domain.Common.Data.SqlServer
{
    [Serializable]
    [DataContract]
    public class SqlConnectionConfig
    {
        public SqlConnectionConfig()
        {
            ConnectsWithImpersonate = true;

            CommandTimeout = 180; // default
        }

        [DataMember]
        public string ServerName { get; set; }

        [DataMember]
        public string InstanceName { get; set; }

        /// <summary>
        /// Example: ServerName "db01" with InstanceName "SQL1" gives "db01\SQL1"; with an empty
        /// InstanceName it gives "db01".
        /// </summary>
        [IgnoreDataMember]
        public string DataSource
        {
            get
            {
                return string.IsNullOrEmpty(InstanceName)
                    ? ServerName
                    : $@"{ServerName}\{InstanceName}";
            }
        }

        [DataMember]
        public SqlAuthType AuthType { get; set; }

        [DataMember(Name = "User")]
        public string UserName { get; set; }

        /// <summary>
        /// XmlSerializer skips this property and writes PasswordEncrypted instead, while the data
        /// contract carries this decrypted value and leaves PasswordEncrypted out. Every read calls
        /// EncryptUtil.Decrypt.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [DataMember]
        public string Password
        {
            get { return EncryptUtil.Decrypt(PasswordEncrypted); }
            set { PasswordEncrypted = EncryptUtil.Encrypt(value); }
        }

        [IgnoreDataMember]
        public string PasswordEncrypted { get; set; }

        [DataMember]
        public int CommandTimeout { get; set; }

        /// <summary>
        /// Only the setter is public; setting false selects NullImpersonator for Windows
        /// authentication instead of logging on as UserName.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public bool ConnectsWithImpersonate { private get; set; }

        public SqlConnection OpenWithImpersonate()
        {
            return OpenWithImpersonate(60);
        }

        public SqlConnection OpenWithImpersonate(int connectTimeoutSec)
        {
            // An Impersonator for UserName and Password is used only for Windows authentication
            // with impersonation enabled, and the connection is opened before the impersonator is
            // disposed.
            using (IImpersonator impersonator =
                (AuthType != SqlAuthType.Windows || ConnectsWithImpersonate == false)
                ? (IImpersonator)new NullImpersonator()
                : new Impersonator(new Account(UserName, Password)))
            {
                var impersonateRet = impersonator.Impersonate(ImpersonateLoginAPI.LogonType.LOGON32_LOGON_INTERACTIVE);

                // A failed logon throws ImpersonatorException, with the user name in Data, before
                // any connection is built.
                if (false == impersonateRet)
                {
                    var ex = new ImpersonatorException();
                    ex.Data["UserNameForImpersonate"] = UserName;
                    throw ex;
                }

                SqlConnection conn = null;

                // An ArgumentException from CreateConnectionString, meaning incomplete settings or
                // an unknown AuthType, becomes ALogUseCaseException DOM_E_7041.
                try { conn = new SqlConnection(CreateConnectionString(connectTimeoutSec)); }
                catch (ArgumentException ex) { throw new ALogUseCaseException(MessageID.DOM_E_7041, ex); }

                try
                {
                    conn.Open();

                    return conn;
                }
                catch
                {
                    // A connection that fails to open is disposed before the exception propagates;
                    // on success the caller must dispose it.
                    conn.Dispose();
                    throw;
                }
            }
        }

        public SqlCommand CreateCommand(SqlConnection conn, string commandText)
        {
            var cmd = conn.CreateCommand();
            cmd.CommandText = commandText;
            cmd.CommandTimeout = CommandTimeout;
            return cmd;
        }

        public SqlCommand CreateCommand(SqlConnection conn, string commandText, int commandTimeout)
        {
            var cmd = conn.CreateCommand();
            cmd.CommandText = commandText;
            // Zero or a negative timeout falls back to CommandTimeout, so 0 gives 180 with the
            // defaults, and this overload cannot request an unlimited timeout.
            cmd.CommandTimeout = commandTimeout > 0 ? commandTimeout : CommandTimeout;
            return cmd;
        }

        public bool IsValidValue()
        {
            // UserName and Password are required for Windows authentication as well as for SQL
            // Server authentication.
            return !string.IsNullOrEmpty(ServerName)
                    && !string.IsNullOrEmpty(UserName)
                    && !string.IsNullOrEmpty(Password)
                    && AuthType != SqlAuthType.Undefined;
        }

        public SqlConnection ValidateConnectivity(bool localOnly)
        {
            if (localOnly)
            {
                // Only the not-local error leaves this block; any other failure here, such as a
                // name that does not resolve, is ignored and the connection attempt goes ahead.
                try
                {
                    // 指定ホストが自分と異なっているかチェック
                    var localHost = Dns.GetHostName();
                    var localHostEntity = Dns.GetHostAddresses(localHost);

                    var dstHostEntity = Dns.GetHostAddresses(ServerName);

                    if (dstHostEntity.Any(IPAddress.IsLoopback) == false)
                    {
                        var intersectAddress = localHostEntity.Intersect(dstHostEntity);

                        if (null == intersectAddress || 0 == intersectAddress.Count())
                        {
                            throw new ALogUseCaseException(MessageID.DOM_E_7043);
                        }
                    }
                }
                catch (ALogUseCaseException) { throw; }
                catch { }
            }

            SqlConnection conn = null;

            try
            {
                // A 15-second connect timeout keeps the check short. ImpersonatorException and
                // SqlException become DOM_E_7041, while other exceptions pass through, including
                // the DOM_E_7041 already raised for invalid settings.
                conn = OpenWithImpersonate(15);
            }
            catch (ImpersonatorException ex)
            {
                throw new ALogUseCaseException(MessageID.DOM_E_7041, ex);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new ALogUseCaseException(MessageID.DOM_E_7041, ex);
            }

            return conn;
        }

        private string CreateConnectionString(int connectTimeoutSec)
        {
            var valid = IsValidValue();

            if (valid == false)
            {
                // Caught by OpenWithImpersonate and rethrown as DOM_E_7041.
                throw new ArgumentException("Invalid SqlConnection parameter.");
            }

            var connStrBuilder = new SqlConnectionStringBuilder();

            connStrBuilder.InitialCatalog = "master";  // MWの還元で使用するので
            connStrBuilder.ApplicationName = Definitions.SqlServer.SqlConnectionAppName;
            connStrBuilder.DataSource = DataSource;
            connStrBuilder.ConnectTimeout = connectTimeoutSec;

            if (AuthType == SqlAuthType.Windows)
            {
                connStrBuilder.PersistSecurityInfo = true;  // global:Impersonate有効にしないと使えないので
                connStrBuilder.IntegratedSecurity = true;
            }
            else if (AuthType == SqlAuthType.SqlServer)
            {
                connStrBuilder.PersistSecurityInfo = false;
                connStrBuilder.IntegratedSecurity = false;
                connStrBuilder.UserID = UserName;
                connStrBuilder.Password = Password;
            }
            else
            {
                throw new ArgumentException($"Unknown AuthType: {AuthType}");
            }

            return connStrBuilder.ConnectionString;
        }

        public override string ToString()
        {
            return $"[DataSource={DataSource}, AuthType={AuthType}, UserName={UserName}]";
        }

    }
}
