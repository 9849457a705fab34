using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;
using System.ComponentModel;

namespace ALog.Domain.Common.Wnet
{
    /// <summary>
    /// 共有リソースの情報を格納します
    /// </summary>
    public class SharedResource
    {
        public string UncPath { get; set; }
        public string LocalPath { get; set; }
        public string Name { get; set; }
    }
    public static class SharedDirectory
    {
        /// <summary>
        /// Crates the shared directory.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="shareName">Name of the share.</param>
        /// <param name="accessRights">The access rights.</param>
        /// <param name="sharedRights">The shared rights.</param>
        public static void CreateSharedDirectory(string path, string userName, string shareName, System.Security.AccessControl.FileSystemRights accessRights, SecurityAPI.SharedAccessRights sharedRights)
        {
            // フォルダが存在しない場合は、フォルダを作成する
            DirectoryUtil.CreateIfNotExists(path);

            // 共有の作成
            SharedDirectoryAPI.CreateShare(null, path, shareName, null, userName, false, sharedRights);

            // 既存のアクセス許可を残し、新しいアクセス許可を追加する   

            DirectoryUtil.AddAce(path, userName, accessRights);
        }

        /// <summary>
        /// 共有を削除する
        /// </summary>
        /// <param name="shareName"></param>
        public static void DeleteShare(string shareName)
        {
            uint xu = SharedDirectoryAPI.NetShareDel(null, shareName, 0);

            if (xu != 0 && xu != 2310) //NERR_NetNameNotFoundを除く
            {
                throw new Win32Exception((int)xu).SetApiName("NetShareDel");
            }
        }


    }
}
