/*
 * Declares the mpr WNet functions for connecting and disconnecting network resources, reading the
 * user name of a connection and reading a provider's extended error text. NetResource describes
 * the resource handed to WNetAddConnection2. These declarations do not set the last error, so
 * callers rely on the returned code.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace ALog.Domain.Common.Win32
{
    /// <summary>
    /// mpr WNet connection functions. Each returns a Win32 error code (0 on success).
    /// </summary>
    public static class WNetConnectionAPI
    {
        public enum ResourceScope : uint
        {
            /// <summary>
            /// Values of the RESOURCE_CONNECTED, RESOURCE_GLOBALNET and RESOURCE_REMEMBERED scopes.
            /// </summary>
            Connected = 1,
            Global = 2,
            Remembered = 3,
        }

        public enum ResourceType : uint
        {
            Any = 0,
            Disk = 1,
            Print = 2,
        }

        public enum ResourceDisplayType : uint
        {
            Generic = 0,
            Domain = 1,
            Server = 2,
            Share = 3,
        }

        public enum ResourceUsage : uint
        {
            None = 0,
            Connectable = 1,
            Container = 2,
        }

        /// <summary>NETRESOURCE; a class so that it is passed by reference.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public class NetResource
        {
            /// <summary>
            /// Field order and types must match the native NETRESOURCE layout, because the class is
            /// marshaled sequentially.
            /// </summary>
            public ResourceScope dwScope;
            public ResourceType dwType;
            public ResourceDisplayType dwDisplayType;
            public ResourceUsage dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        /// <summary>
        /// A null lpPassword or lpUserName makes the call use the credentials of the current user.
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        public static extern uint WNetAddConnection2(NetResource lpNetResource, string lpPassword, string lpUserName, uint dwFlags);

        /// <summary>
        /// fForce set to true disconnects even when files on the connection are still open.
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        public static extern uint WNetCancelConnection2(string lpName, uint dwFlags, bool fForce);

        /// <summary>
        /// lpnLength gives the buffer size in characters and, when the buffer is too small,
        /// receives the size needed.
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        public static extern uint WNetGetUser(string lpName, StringBuilder lpUserName, ref uint lpnLength);

        /// <summary>
        /// Reads the provider-specific error code and text after a WNet call has reported an
        /// extended error.
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        public static extern uint WNetGetLastError(ref uint lpError, StringBuilder lpErrorBuf, uint nErrorBufSize, StringBuilder lpNameBuf, uint nNameBufSize);
    }
}
