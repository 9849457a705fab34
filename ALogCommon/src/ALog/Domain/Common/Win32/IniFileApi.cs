/*
 * Declares the kernel32 functions that write and read a single key within a section of an INI
 * file.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace ALog.Domain.Common.Win32
{
    /// <summary>
    /// kernel32 の INI ファイル関数です。
    /// </summary>
    public static class IniFileApi
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        /// <summary>
        /// nSize is the capacity of lpReturnedString in characters. The return value is the number
        /// of characters copied, and lpDefault is used when the key is absent.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault,
            StringBuilder lpReturnedString, uint nSize, string lpFileName);
    }
}
