/*
 * Declares the logon and impersonation functions and the contract for types that run code under
 * another account. LogonUser yields a token, and ImpersonateLoggedOnUser applies it to the calling
 * thread until RevertToSelf. The token is closed with CloseHandle. IImpersonator exposes the
 * switch as one call taking the logon type and is disposable.
 */
using System;
using System.Runtime.InteropServices;

namespace ALog.Domain.Common.Win32
{
    /// <summary>
    /// 偽装ログイン API (LogonUser / ImpersonateLoggedOnUser / RevertToSelf) のラッパー
    /// </summary>
    public static class ImpersonateLoginAPI
    {
        public enum LogonType
        {
            LOGON32_LOGON_INTERACTIVE = 2,
            Network = 3,
        }

        public enum LogonProvider
        {
            LOGON32_PROVIDER_DEFAULT = 0,
        }

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "LogonUserW")]
        public static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword,
            LogonType dwLogonType, LogonProvider dwLogonProvider, out IntPtr phToken);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool ImpersonateLoggedOnUser(IntPtr hToken);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool RevertToSelf();

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr handle);
    }

    /// <summary>
    /// 偽装処理
    /// </summary>
    public interface IImpersonator : IDisposable
    {
        /// <summary>
        /// Returns whether the switch to the other account succeeded; the caller decides how to
        /// treat false.
        /// </summary>
        bool Impersonate(ImpersonateLoginAPI.LogonType logonType);
    }

    /// <summary>
    /// 偽装ログインに失敗した
    /// </summary>
    public class ImpersonatorException : Exception
    {
    }
}
