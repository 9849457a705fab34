/*
 * Storage contract for directory users and for the users chosen for auditing. FindFileSystemName
 * only returns a name that StoreFileSystemName has already saved, so Store must run first for a
 * given user. Store resolves clashes with existing names, saves the result and returns it. Domain
 * users, the audit-target list and the filesystem names are separate sets of data behind one
 * repository. System supplies the DateTime cutoff used by DeleteDomainUsersByDate.
 */
using System;
using System.Collections.Generic;

namespace ALog.Domain.Common.User
{
    /// <summary>
    /// Extends IRepository. Both delete methods return how many users they removed, so 0 means
    /// nothing matched. DeleteDomainUsersByDate removes users created on or before the given date.
    /// </summary>
    public interface IUserInfoRepository : IRepository
    {
        /// <summary>
        /// 指定されたユーザー名に対応した、ファイル名用のユーザー名を返す。
        /// 指定されたユーザー名に対する規則はなく、DBに一度保存したファイル名を返す。
        /// </summary>
        string FindFileSystemName(string user);

        /// <summary>
        /// 指定されたユーザー名を使ったファイル名を、
        /// 既存のものと重複しないように解決(DBに保存)し、DBに保存した結果を返す。
        /// </summary>
        string StoreFileSystemName(string user);

        /// <summary>
        /// ドメインユーザ情報をデータベースに格納する
        /// </summary>
        void StoreDomainUser(UserInfo info);

        /// <summary>
        /// 検索語を含む表示名を持つユーザー名の一覧を取得する
        /// </summary>
        IEnumerable<string> FindUserListByDisplayNameSearchWord(string searchWord);

        /// <summary>
        /// ユーザー情報の一覧を取得する
        /// </summary>
        IEnumerable<UserInfo> FindAllUsers();

        /// <summary>
        /// 指定された部署に所属するユーザ情報の一覧を取得する
        /// </summary>
        IEnumerable<UserInfo> FindUsersByDepartment(string department);

        /// <summary>
        /// 指定された Organization に所属するユーザ情報の一覧を取得する
        /// </summary>
        IEnumerable<UserInfo> FindUsersByOu(string ou);

        /// <summary>
        /// 指定したユーザ名と一致するユーザーを取得する
        /// </summary>
        UserInfo FindByName(string name);

        /// <summary>
        /// ドメインユーザを削除する
        /// </summary>
        /// <returns>削除件数</returns>
        int DeleteDomainUser(string name);

        /// <summary>
        /// 指定した日付以前に作成された、ドメインユーザを削除する
        /// </summary>
        /// <param name="date">日付</param>
        /// <returns>削除件数</returns>
        int DeleteDomainUsersByDate(DateTime date);

        /// <summary>
        /// ユーザ監査対象ユーザ情報を保存する
        /// </summary>
        /// <param name="config">ユーザ監査対象ユーザ情報</param>
        void StoreAuditUserConfig(AuditUserConfig config);

        /// <summary>
        /// ユーザ監査対象ユーザ情報を削除する
        /// </summary>
        /// <param name="name">ユーザ名</param>
        void RemoveAuditUserConfig(string name);

        /// <summary>
        /// ユーザー監査対象ユーザ情報一覧を取得する
        /// </summary>
        /// <returns>ユーザ監査対象ユーザ情報一覧</returns>
        IEnumerable<AuditUserConfig> FindAllAuditUserConfig();

        /// <summary>
        /// ユーザ監査対象ユーザ情報一覧を保存する
        /// </summary>
        /// <param name="users">ユーザ監査対象ユーザ情報一覧</param>
        void StoreAllAuditUserConfig(List<AuditUserConfig> users);

        /// <summary>
        /// ユーザ監査対象ユーザ情報が存在するかどうか
        /// </summary>
        bool HasUserInfo();
    }
}
