/*
 * Reads a server's OS version through NetServerGetInfo at level 101. It copies the major and minor
 * numbers into a Version and frees the buffer that the API allocated. A non-zero status is thrown
 * as a Win32Exception tagged with the API name.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ALog.Domain.Common.Win32
{
    /// <summary>
    /// サーバーの OS バージョン (NetServerGetInfo level 101)
    /// </summary>
    public static class WinVersionAPI
    {
        /// <summary>
        /// Keeps only the low four bits of sv101_version_major, where the major version is held.
        /// For example, 0x16 &amp; 0x0F gives 6.
        /// </summary>
        private const int MAJOR_VERSION_MASK = 0x0F;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SERVER_INFO_101
        {
            /// <summary>
            /// Field order must match the native SERVER_INFO_101, because PtrToStructure reads it
            /// sequentially.
            /// </summary>
            public int sv101_platform_id;
            public string sv101_name;
            public int sv101_version_major;
            public int sv101_version_minor;
            public int sv101_type;
            public string sv101_comment;
        }

        [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
        private static extern int NetServerGetInfo(string serverName, int level, out IntPtr bufPtr);

        [DllImport("netapi32.dll")]
        private static extern int NetApiBufferFree(IntPtr buffer);

        public static Version GetVersionInfo(string serverName)
        {
            IntPtr buffer;
            // Level 101 selects SERVER_INFO_101. A null serverName queries the local computer.
            var result = NetServerGetInfo(serverName, 101, out buffer);
            // NetServerGetInfo returns its status directly instead of through the last error, so
            // the result code itself goes into the exception.
            if (result != 0)
            {
                throw new Win32Exception(result).SetApiName("NetServerGetInfo");
            }
            try
            {
                var info = (SERVER_INFO_101)Marshal.PtrToStructure(buffer, typeof(SERVER_INFO_101));
                return new Version(info.sv101_version_major & MAJOR_VERSION_MASK, info.sv101_version_minor);
            }
            finally
            {
                // The structure has already been read into managed memory, so the API-allocated
                // buffer can be released even when reading it throws.
                NetApiBufferFree(buffer);
            }
        }
    }
}
