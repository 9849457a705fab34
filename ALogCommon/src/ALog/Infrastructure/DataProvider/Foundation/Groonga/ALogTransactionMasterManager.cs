/*
 * Runs functions one at a time within the process through the single Instance and its one lock.
 * ExecuteFunctionEx returns the function's result, or lets its exception pass once the lock is
 * released.
 */
using System;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// 更新トランザクションをプロセス内で一つずつ実行させる管理クラス。
    /// </summary>
    public sealed class ALogTransactionMasterManager
    {
        private readonly object _lock = new object();

        public static ALogTransactionMasterManager Instance { get; } = new ALogTransactionMasterManager();

        private ALogTransactionMasterManager() { }

        /// <summary>
        /// 他の更新トランザクションと重ならないように処理を実行し、その結果を返す。
        /// </summary>
        public dynamic ExecuteFunctionEx(Func<dynamic> function)
        {
            lock (_lock)
            {
                return function();
            }
        }
    }
}
