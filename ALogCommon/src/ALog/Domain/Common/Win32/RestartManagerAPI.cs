/*
 * Finds the processes that hold any of the given files open, using the Restart Manager. A session
 * with a fresh GUID key is started and the files are registered. The affected list is then fetched
 * in two steps: a size query, then a read into an array of that size. The session is ended on
 * every path. The processes are gathered into a list before returning, so the caller receives them
 * after the session is closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace ALog.Domain.Common.Win32
{
    /// <summary>
    /// Restart Manager (rstrtmgr.dll) でファイルを使用中のプロセスを調べます。
    /// </summary>
    public static class RestartManagerAPI
    {
        private const int ERROR_MORE_DATA = 234;
        /// <summary>
        /// Name lengths without the terminator; the +1 in the field sizes makes room for it and
        /// matches the fixed native arrays.
        /// </summary>
        private const int CCH_RM_MAX_APP_NAME = 255;
        private const int CCH_RM_MAX_SVC_NAME = 63;

        [StructLayout(LayoutKind.Sequential)]
        private struct RM_UNIQUE_PROCESS
        {
            public int dwProcessId;
            public System.Runtime.InteropServices.ComTypes.FILETIME ProcessStartTime;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct RM_PROCESS_INFO
        {
            /// <summary>
            /// The ByValTStr fields embed fixed-length character arrays, so the struct has the
            /// native RM_PROCESS_INFO size and an array of it marshals element by element.
            /// </summary>
            public RM_UNIQUE_PROCESS Process;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCH_RM_MAX_APP_NAME + 1)]
            public string strAppName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCH_RM_MAX_SVC_NAME + 1)]
            public string strServiceShortName;
            public int ApplicationType;
            public uint AppStatus;
            public uint TSSessionId;
            [MarshalAs(UnmanagedType.Bool)]
            public bool bRestartable;
        }

        [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
        private static extern int RmStartSession(out uint pSessionHandle, int dwSessionFlags, string strSessionKey);

        [DllImport("rstrtmgr.dll")]
        private static extern int RmEndSession(uint pSessionHandle);

        [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
        private static extern int RmRegisterResources(uint pSessionHandle, uint nFiles, string[] rgsFilenames,
            uint nApplications, [In] RM_UNIQUE_PROCESS[] rgApplications, uint nServices, string[] rgsServiceNames);

        [DllImport("rstrtmgr.dll")]
        private static extern int RmGetList(uint dwSessionHandle, out uint pnProcInfoNeeded, ref uint pnProcInfo,
            [In, Out] RM_PROCESS_INFO[] rgAffectedApps, ref uint lpdwRebootReasons);

        public static IEnumerable<Process> EnumerateProcessesUsingFiles(string[] filePaths)
        {
            // A new GUID on each call keeps concurrent sessions from sharing a key.
            var key = Guid.NewGuid().ToString();
            var res = RmStartSession(out var handle, 0, key);
            if (res != 0) throw new Win32Exception(res);
            var processes = new List<Process>();
            try
            {
                res = RmRegisterResources(handle, (uint)filePaths.Length, filePaths, 0, null, 0, null);
                if (res != 0) throw new Win32Exception(res);

                uint needed = 0, count = 0, reasons = 0;
                // A null array with count 0 asks only for the number of entries needed; a result
                // of 0 here means no process uses the files, and the empty list is returned.
                res = RmGetList(handle, out needed, ref count, null, ref reasons);
                if (res == ERROR_MORE_DATA)
                {
                    // count tells the second call how many entries the array holds; on return, it
                    // holds the number filled, which bounds the loop.
                    var infos = new RM_PROCESS_INFO[needed];
                    count = needed;
                    res = RmGetList(handle, out needed, ref count, infos, ref reasons);
                    if (res != 0) throw new Win32Exception(res);
                    for (var i = 0; i < count; i++)
                    {
                        try
                        {
                            // A process can exit between the list and this lookup; GetProcessById
                            // then throws ArgumentException and that entry is skipped.
                            processes.Add(Process.GetProcessById(infos[i].Process.dwProcessId));
                        }
                        catch (ArgumentException)
                        {
                            // the process has already exited
                        }
                    }
                }
                else if (res != 0)
                {
                    throw new Win32Exception(res);
                }
            }
            finally
            {
                // Ends the session even when registration or listing throws.
                RmEndSession(handle);
            }
            return processes;
        }
    }
}
