/*
 * Checks that an account can log on to a target server and holds selected rights there, turning
 * each failure into an ALogUseCaseException. ValidatePrivileges first rejects a bad user-name
 * format. It then opens a network connection with the account's credentials and tests share
 * enumeration, service-manager create rights and event-log reads, each only when its bit is in the
 * requested scope. ValidateLocalAccount instead attempts a network-type logon through
 * impersonation. The server is fixed at construction for the object's lifetime.
 */
using System;
using System.ComponentModel;
using System.Linq;
using ALog.Domain.Common.Resources;
using ALog.Domain.Common.Win32;
using ALog.Domain.Common.Wnet;
using ALog.Domain.LogTargets.Common.Auditor;

namespace ALog.Domain.Common {
    public class AccountValidator {
        readonly Account account;
        readonly string server;

        /// <summary>
        /// Without an explicit server, every check targets the local machine name.
        /// </summary>
        public AccountValidator(Account account) {
            this.account = account;
            server = Environment.MachineName;
        }

        public AccountValidator(Account account, string server) {
            this.account = account;
            this.server = server;
        }

        public void ValidatePrivileges(AccountPrivileges privilegesScope) {
            // 移行を考慮して例外ファーストに
            ValidateUserNameFormat();
            // The connection stays open while every requested check runs, so the checks that
            // follow reach the server under this account's credentials.
            using (var cnn = new NetConnection(server, account.AccountDomainUserNameEx, account.Password)) {

                cnn.Reconnect();

                try {
                    // Each check throws on failure, so checks later in the sequence are skipped
                    // once one fails. For example, a scope with WNetEnum and ScmCreateService that
                    // fails enumeration never reaches the service-manager check.
                    if (privilegesScope.HasFlag(AccountPrivileges.WNetEnum)) { ValidateWNetEnum(); }
                    if (privilegesScope.HasFlag(AccountPrivileges.ScmCreateService)) { ValidateScmAccess(); }
                    // Any event-log bit opens a single session, which is shared by the Security
                    // and Application checks instead of opening one per log.
                    if ((privilegesScope & AccountPrivileges.EventLogAccess) != 0) {
                        using (var elogSession = new EventLogSession(server, account.AccountUserName, account.Password, account.AccountDomainName)) {
                            if (privilegesScope.HasFlag(AccountPrivileges.SecurityEventLogAccess)) { ValidateEventLogAccess(Definitions.EventLog.SecurityLogName, elogSession); }
                            if (privilegesScope.HasFlag(AccountPrivileges.ApplicationEventLogAccess)) { ValidateEventLogAccess(Definitions.EventLog.ApplicationLogName, elogSession); }
                        }
                    }
                } catch {
                    // On any failure the connection is disconnected explicitly before the
                    // exception is rethrown unchanged. The using block then still disposes it.
                    cnn.Disconnect();
                    throw;
                }
            }
        }

        /// <summary>
        /// This check uses only the account and never the server field.
        /// </summary>
        public void ValidateLocalAccount() {
            ValidateUserNameFormat();
            using (var impersonator = new Impersonator(account)) {
                var result = impersonator.Impersonate(ImpersonateLoginAPI.LogonType.Network);
                if (!result) {
                    throw new ALogUseCaseException(MessageID.I2002220002019L, account.LoginId, AppTextIDHelper.ToText(AppTextID.LogonFailure));
                }
            }
        }

        /// <summary>
        /// Two outcomes are kept apart. An exception while listing shared drives is wrapped with
        /// the cause, while a successful listing with no drives gets its own message id without an
        /// inner exception.
        /// </summary>
        void ValidateWNetEnum() {
            bool hasDrives;
            try {
                var remoteServer = new RemoteServer(server);
                hasDrives = remoteServer.GetSharedDrives().Any();
            } catch (Exception ex) {
                throw new ALogUseCaseException(MessageID.I2002220002154L, ex, server, account.LoginId);
            }
            if (!hasDrives) {
                throw new ALogUseCaseException(MessageID.I2002220002155L, server, account.LoginId);
            }
        }

        /// <summary>
        /// Only Win32Exception is translated here. Any other exception, including one from
        /// constructing the manager outside the try, propagates unchanged.
        /// </summary>
        void ValidateScmAccess() {
            var wservice = new WindowsServiceManager(server);
            try {
                wservice.ValidatePrivilege(WindowsServiceAPI.SCM_ACCESS.CreateService);
            } catch (Win32Exception ex) {
                throw new ALogUseCaseException(MessageID.I2002220002152L, ex, server, account.LoginId);
            }
        }

        void ValidateEventLogAccess(string logName, EventLogSession elogSession) {
            try {
                using (var evtlog = new EventLogConfiguration(logName, elogSession)) {
                    // Reading LogName is what forces the configuration to be fetched, so a denied
                    // or missing log fails here and is reported with its log name.
                    var _ = evtlog.LogName; // Validate Access
                }
            } catch (Exception ex) {
                throw new ALogUseCaseException(MessageID.I2002220002153L, ex, server, account.LoginId, logName);
            }
        }

        void ValidateUserNameFormat() {
            // An account whose domain part is exactly "." is rejected with the user-name-format
            // text before any connection is attempted.
            if (account.AccountDomainName == ".")
                throw new ALogUseCaseException(MessageID.I2002220002019L, account.LoginId, AppTextIDHelper.ToText(AppTextID.MISC_USER_NAME_FORMAT));
        }
    }
}
