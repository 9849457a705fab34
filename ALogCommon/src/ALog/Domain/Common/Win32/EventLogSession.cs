/*
 * Wraps a Windows event log session, opened over RPC only for remote servers with optional
 * credentials. Every public constructor funnels into the private one, which stores server, account
 * and domain and then calls Open immediately. A local session never opens anything and keeps the
 * starting handle. Disposing closes the handle only if it is valid, so a local session's dispose
 * does nothing.
 */
using System;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;

namespace ALog.Domain.Common.Win32 {
    public class EventLogSession : IDisposable {

        /// <summary>
        /// Starts as EvtxLogHandle.Zero and is replaced only when Open succeeds for a remote
        /// session.
        /// </summary>
        public EvtxLogHandle Handle { get; private set; }
        /// <summary>
        /// Is remote server
        /// </summary>
        public bool IsRemote { get; private set; }

        /// <summary>
        /// Server address
        /// </summary>
        public string Server { get; private set; }

        /// <summary>
        /// Domain
        /// </summary>
        public string Domain { get; private set; }

        /// <summary>
        /// Account for remote login
        /// </summary>
        public Account Account { get; private set; }

        /// <summary>
        /// Ctor
        /// </summary>
        public EventLogSession()
            : this("localhost", "", "", "", false) {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public EventLogSession(string user, string passWord, string domain)
            : this("localhost", user, passWord, domain, false) {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public EventLogSession(string server, string user, string password, string domain)
            : this(server, user, password, domain, true) {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public EventLogSession(string server, string user, string passWord, string domain, bool isRemote)
            : this(server, string.IsNullOrEmpty(user) ? null : new Account(user, passWord), domain, isRemote) {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public EventLogSession(Account account, string domain)
            : this("localhost", account, domain, false) {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public EventLogSession(string server, Account account, string domain)
            : this(server, account, domain, true) {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        EventLogSession(string server, Account account, string domain, bool isRemote) {
            this.Server = server;
            // Null when the caller gave an empty or null user name, so Open sends null user and
            // password.
            this.Account = account;
            // A null domain becomes empty, so the login and the error data never carry null.
            this.Domain = domain ?? string.Empty;
            this.IsRemote = isRemote;
            this.Handle = EvtxLogHandle.Zero;
            // Open runs inside the constructor, so a failed remote login throws and no instance is
            // returned.
            this.Open();
        }

        void Open() {
            // The IsInvalid check keeps a repeated call from opening a second session over a live
            // one.
            if (this.Handle.IsInvalid && this.IsRemote) {
                var login = new EventLogAPI.EventRPCLogin {
                    server = PathUtil.GetUncServerName(this.Server),
                    domain = this.Domain,
                    user = this.Account?.AccountUserName,
                    password = this.Account?.Password,
                    flags = EventLogAPI.SessionAuthType.Default
                };
                this.Handle = EventLogAPI.EvtOpenSession(EventLogAPI.EventLoginClass.EvtRpcLogin, ref login, 0, 0);
                // The error records the server as converted, plus domain and user, but never the
                // password.
                if (this.Handle.IsInvalid) {
                    throw new Exception("Fail to open session.")
                        .WithData("Server", login.server)
                        .WithData("Domain", login.domain)
                        .WithData("User", login.user);
                }
            }
        }

        void Close() {
            // A local session keeps its starting handle, so this check normally skips the close.
            if (!this.Handle.IsInvalid) {
                this.Handle.Close();
            }
        }

        #region IDisposable implementation

        /// <summary>
        /// Dispose is an explicit interface implementation, so callers reach it through a using
        /// block or a cast to IDisposable.
        /// </summary>
        void IDisposable.Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false nothing is released. Subclasses can override this method to free
        /// their own resources.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                this.Close();
            }
        }
        #endregion
    }
}
