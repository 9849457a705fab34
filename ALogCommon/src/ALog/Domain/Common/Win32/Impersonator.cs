/*
 * Logs on as a stored account through Win32 LogonUser and impersonates that user on the current
 * thread, keeping the resulting token in a field shared by Impersonate and Close. Callers run
 * Impersonate first and Dispose afterwards, which reverts to the process's own identity and closes
 * the token. Failures in Impersonate are reported as false, while failures during cleanup throw an
 * exception carrying the Win32 error code.
 */
using System;
using System.Runtime.InteropServices;

namespace ALog.Domain.Common.Win32
{
    /// <summary>
    /// Win32 実装の偽装処理
    /// </summary>
    public class Impersonator : IImpersonator
    {
        //偽装のユーザー情報
        private Account account;

        //ユーザーのハンドル
        private IntPtr ConnectToken = IntPtr.Zero;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="account">偽装ユーザー</param>
        public Impersonator(Account account)
        {
            this.account = account;
        }
        /// <summary>
        /// 偽装ログイン
        /// </summary>
        /// <param name="logonType">ログインタイプ</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool Impersonate(ImpersonateLoginAPI.LogonType logonType)
        {      
            //偽装でログイン
            if (!ImpersonateLoginAPI.LogonUser(
                                  this.account.AccountUserName,
                                  this.account.AccountDomainName,
                                  this.account.Password,
                                  logonType,
                                  ImpersonateLoginAPI.LogonProvider.LOGON32_PROVIDER_DEFAULT,
                                  out this.ConnectToken))
            {
                return false;
            }

            //偽装処理
            if (!ImpersonateLoginAPI.ImpersonateLoggedOnUser(this.ConnectToken))
            {
                // The token stays stored even when impersonation fails, so a later Dispose still
                // reverts and closes it.
                return false;
            }
            
            //正常終了
            return true;
        }

        /// <summary>
        /// オブジェクトの破棄
        /// </summary>
        public void Dispose()
        {
            // Once Close has cleared the token, further calls do nothing.
            this.Close();
        }

        #region プライベートメソッド
        /// <summary>
        /// 切断
        /// </summary>
        private void Close()
        {
            //切断処理
            if(this.ConnectToken != IntPtr.Zero)
            {
                int error = 0;

                try
                {
                    // Reverting comes before CloseHandle so the thread leaves the impersonated
                    // identity before its token handle is released.
                    if (!ImpersonateLoginAPI.RevertToSelf())
                    {
                        // The numeric Win32 error code becomes the exception message text.
                        error = Marshal.GetLastWin32Error();
                        System.Exception ex = new System.Exception(error.ToString()); ;
                        throw ex;
                    }

                    if (!ImpersonateLoginAPI.CloseHandle(this.ConnectToken))
                    {
                        error = Marshal.GetLastWin32Error();
                        System.Exception ex = new System.Exception(error.ToString()); ;
                        throw ex;
                    }
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }

                // Reached only when both calls succeed; if either throws, the token stays set and
                // a later Dispose repeats both steps.
                this.ConnectToken = IntPtr.Zero;
            }                
        }
        #endregion
    }
}
