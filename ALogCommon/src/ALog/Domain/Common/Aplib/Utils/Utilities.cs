/*
 * Helpers shared by protector and deprotector: the Base64 SHA-256 of a file's contents, read as a
 * stream, and this machine's SID as a string, looked up by machine name.
 */
using ALog.Domain.Common.Win32;
using System;
using System.IO;
using System.Security.Cryptography;

namespace ALog.Domain.Common.Aplib.Utils
{
    static class Utilities
    {
        // hash化：不可逆だが、同じ入力には同じ出力
        internal static string GetFileHash(string filePath)
        {
            // Both sides compare these strings directly, so the Base64 form must not change.
            using (SHA256Managed sha = new SHA256Managed())
            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                // 一回で大きなファイルを処理しない
                byte[] hash = sha.ComputeHash(fs);
                return Convert.ToBase64String(hash);
            }
        }

        internal static string GetMachineSid()
        {
            return SidAPI.ConvertAccountNameToSid(null, Environment.MachineName).ToString();
        }
    }
}
