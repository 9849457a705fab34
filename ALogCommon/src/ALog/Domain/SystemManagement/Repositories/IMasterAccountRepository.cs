using ALog.Domain.Common;

namespace ALog.Domain.SystemManagement.Repositories
{
    /// <summary>ターゲット共通アカウント永続化層のリポジトリです。</summary>
    public interface IMasterAccountRepository : IRepository
    {
        /// <summary>ターゲット共通アカウントを検索します</summary>
        Account Find();
        /// <summary>
        /// ターゲット共通アカウントを非本番環境への保管用に変換して
        /// 永続化を行います。
        /// </summary>
        void Store(Account account);
    }
}
