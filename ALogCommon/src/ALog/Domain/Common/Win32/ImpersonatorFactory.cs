/*
 * Chooses the impersonator for an account: a null account yields a no-op impersonator whose
 * Impersonate reports success, and any other account yields the Win32 one.
 */
using System.Security.Principal;

namespace ALog.Domain.Common.Win32
{
    /// <summary>
    /// 偽装生成
    /// </summary>
    public class ImpersonatorFactory
    {
        // 偽装ユーザー
        private Account account;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="account">偽装ユーザー</param>
        public ImpersonatorFactory(Account account)
        {
            this.account = account;
        }

        /// <summary>
        /// 偽装の生成
        /// </summary>
        /// <returns>偽装処理</returns>
        public IImpersonator Create()
        {
            //偽装ユーザー情報がない場合はnull偽装
            if (account == null)
            {
                // Callers use the same Impersonate and Dispose sequence whether or not credentials
                // were supplied.
                return new NullImpersonator();
            }

            return new Impersonator(this.account);
        }
    }
}
