/*
 * Storage contract for group members and their display names. The two Truncate methods discard
 * everything stored before writing the given list, while StoreMembers has no such step.
 * FindAllDisplayNames and FindMemberInfosByUsernames look up many users in one call.
 */
using System.Collections.Generic;

namespace ALog.Domain.Common.User
{
    public interface IMemberInfoRepository : IRepository
    {
        void StoreMembers(List<MemberInfo> infos);

        /// <summary>保存した情報を全て廃棄し、最新の情報のみを永続化する</summary>
        /// <param name="memberInfos">特定のドメインにログインしたユーザーと、そのユーザーが所属するグループの情報</param>
        void TruncateAndStoreMemberInfos(List<MemberInfo> memberInfos);

        /// <summary>保存した情報を全て廃棄し、最新の情報のみを永続化する</summary>
        /// <param name="displayNames">ユーザー名と表示名の一覧</param>
        void TruncateAndStoreDisplayName(List<NtAccountNameAndDisplayName> displayNames);

        /// <summary>指定したユーザー名の表示名情報をすべて取得する</summary>
        /// <returns>ユーザー名と表示名の一覧</returns>
        List<NtAccountNameAndDisplayName> FindAllDisplayNames(string[] usernames);

        void UpdateNormalizedUserCorrespondence();

        IEnumerable<MemberInfo> FindAllMembersHavingGroups();

        IEnumerable<MemberInfo> FindMembers(string groupId);

        MemberInfo FindMemberInfoByUsername(string username);

        List<MemberInfo> FindMemberInfosByUsernames(string[] usernames);

        /// <summary>
        /// ContainsMember and RemoveMember take a whole MemberInfo, so how two instances are
        /// matched is left to the implementation.
        /// </summary>
        bool ContainsMember(MemberInfo info);

        void RemoveMember(MemberInfo info);
    }
}
