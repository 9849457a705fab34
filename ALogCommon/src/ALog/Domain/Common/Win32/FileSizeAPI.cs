/*
 * Returns the on-disk size of a file, which for compressed or sparse files can be below its
 * logical length, by joining two 32-bit halves.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ALog.Domain.Common.Win32
{
    /// <summary>
    /// kernel32 GetCompressedFileSize のラッパーです。
    /// </summary>
    public static class FileSizeAPI
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern uint GetCompressedFileSizeW(string lpFileName, out uint lpFileSizeHigh);

        public static ulong GetCompressedFileSize(string path)
        {
            var low = GetCompressedFileSizeW(path, out var high);
            // 0xFFFFFFFF is also a valid low half, so a failure is only reported when the last
            // error is also non-zero.
            if (low == 0xFFFFFFFF && Marshal.GetLastWin32Error() != 0)
            {
                throw new Win32Exception();
            }
            // For example, a high half of 1 and a low half of 0 give 4294967296.
            return ((ulong)high << 32) | low;
        }
    }
}
