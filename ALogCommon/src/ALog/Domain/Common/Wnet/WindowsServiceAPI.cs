/*
 * advapi32 service control manager functions and the enums and structures they take.
 */
using System;
using System.Runtime.InteropServices;

namespace ALog.Domain.Common.Wnet
{
    /// <summary>
    /// Native service control manager surface used by WindowsServiceManager. Handles returned by
    /// OpenSCManager, CreateService and OpenService must each be released with CloseServiceHandle.
    /// </summary>
    public static class WindowsServiceAPI
    {
        /// <summary>
        /// Rights requested when opening the service control manager. Connect is enough to open
        /// existing services, and CreateService is needed to install one.
        /// </summary>
        [Flags]
        public enum SCM_ACCESS : uint
        {
            Connect = 0x0001,
            CreateService = 0x0002,
        }

        [Flags]
        public enum SERVICE_ACCESS : uint
        {
            /// <summary>
            /// Rights on a single service handle, combined with OR. For example, SERVICE_START |
            /// SERVICE_QUERY_STATUS is 0x0014.
            /// </summary>
            SERVICE_QUERY_STATUS = 0x0004,
            SERVICE_START = 0x0010,
            SERVICE_STOP = 0x0020,
            DELETE = 0x10000,
            /// <summary>
            /// Full access to the service: the standard rights plus every service-specific right.
            /// </summary>
            SERVICE_ALL_ACCESS = 0xF01FF,
        }

        public enum SERVICE_TYPE : uint
        {
            /// <summary>
            /// A service that runs alone in its own process.
            /// </summary>
            SERVICE_WIN32_OWN_PROCESS = 0x00000010,
        }

        public enum SERVICE_START : uint
        {
            /// <summary>
            /// The service starts automatically when the system starts.
            /// </summary>
            SERVICE_AUTO_START = 0x00000002,
        }

        public enum SERVICE_ERROR : uint
        {
            /// <summary>
            /// A start failure is logged and startup continues.
            /// </summary>
            SERVICE_ERROR_NORMAL = 0x00000001,
        }

        /// <summary>
        /// What the service control manager does after a failure. NONE takes no action and RESTART
        /// restarts the service.
        /// </summary>
        public enum SC_ACTION_TYPE : uint
        {
            SC_ACTION_NONE = 0,
            SC_ACTION_RESTART = 1,
        }

        /// <summary>
        /// One failure action, with the delay in milliseconds. SetFailureActions steps through an
        /// unmanaged array of these structures using Marshal.SizeOf.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SC_ACTION
        {
            public SC_ACTION_TYPE type;
            public uint delay;
        }

        /// <summary>
        /// SERVICE_STOPPED and SERVICE_RUNNING are compared with dwCurrentState.
        /// SERVICE_CONTROL_STOP is sent through ControlService.
        /// </summary>
        internal const uint SERVICE_STOPPED = 0x00000001;
        internal const uint SERVICE_RUNNING = 0x00000004;
        internal const uint SERVICE_CONTROL_STOP = 0x00000001;
        /// <summary>
        /// Info levels for ChangeServiceConfig2. Each level must be passed together with its
        /// matching structure overload.
        /// </summary>
        internal const uint SERVICE_CONFIG_DESCRIPTION = 1;
        internal const uint SERVICE_CONFIG_FAILURE_ACTIONS = 2;
        /// <summary>
        /// Last error from OpenService when no service has the given name. ServiceExists turns it
        /// into false instead of throwing.
        /// </summary>
        internal const int ERROR_SERVICE_DOES_NOT_EXIST = 1060;

        /// <summary>
        /// Filled by QueryServiceStatus and ControlService. Only dwCurrentState is read in this
        /// code.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct SERVICE_STATUS
        {
            public uint dwServiceType;
            public uint dwCurrentState;
            public uint dwControlsAccepted;
            public uint dwWin32ExitCode;
            public uint dwServiceSpecificExitCode;
            public uint dwCheckPoint;
            public uint dwWaitHint;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct SERVICE_DESCRIPTION
        {
            public string lpDescription;
        }

        /// <summary>
        /// dwResetPeriod is in seconds. lpsaActions must point to cActions contiguous SC_ACTION
        /// entries in unmanaged memory that stay valid for the duration of the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct SERVICE_FAILURE_ACTIONS
        {
            public int dwResetPeriod;
            public string lpRebootMsg;
            public string lpCommand;
            public int cActions;
            public IntPtr lpsaActions;
        }

        /// <summary>
        /// A null machine name opens the local manager, and a null database name opens the active
        /// database.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "OpenSCManagerW", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern IntPtr OpenSCManager(string lpMachineName, string lpDatabaseName, SCM_ACCESS dwDesiredAccess);

        /// <summary>
        /// Returns IntPtr.Zero on failure. The error code is then available through the last error.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "CreateServiceW", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern IntPtr CreateService(IntPtr hSCManager, string lpServiceName, string lpDisplayName,
            SERVICE_ACCESS dwDesiredAccess, SERVICE_TYPE dwServiceType, SERVICE_START dwStartType, SERVICE_ERROR dwErrorControl,
            string lpBinaryPathName, string lpLoadOrderGroup, IntPtr lpdwTagId, string lpDependencies,
            string lpServiceStartName, string lpPassword);

        /// <summary>
        /// Two overloads share the ChangeServiceConfig2W entry point. The dwInfoLevel passed must
        /// match the structure type, or the native side misreads it.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "ChangeServiceConfig2W", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern bool ChangeServiceConfig2(IntPtr hService, uint dwInfoLevel, ref SERVICE_DESCRIPTION lpInfo);

        [DllImport("advapi32.dll", EntryPoint = "ChangeServiceConfig2W", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern bool ChangeServiceConfig2(IntPtr hService, uint dwInfoLevel, ref SERVICE_FAILURE_ACTIONS lpInfo);

        [DllImport("advapi32.dll", EntryPoint = "OpenServiceW", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern IntPtr OpenService(IntPtr hSCManager, string lpServiceName, SERVICE_ACCESS dwDesiredAccess);

        /// <summary>
        /// Called with zero arguments and a null vector.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "StartServiceW", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern bool StartService(IntPtr hService, int dwNumServiceArgs, string[] lpServiceArgVectors);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool ControlService(IntPtr hService, uint dwControl, ref SERVICE_STATUS lpServiceStatus);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool QueryServiceStatus(IntPtr hService, ref SERVICE_STATUS lpServiceStatus);

        /// <summary>
        /// Only marks the service for deletion. It is removed once every open handle to it is
        /// closed.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool DeleteService(IntPtr hService);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool CloseServiceHandle(IntPtr hSCObject);
    }
}
