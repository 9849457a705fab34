/*
 * Wraps native process, console and disk calls. GetParentProcess asks NtQueryInformationProcess
 * for the basic information block and opens the process whose id it names as the parent.
 * GetCommandLine opens the target process and follows its PEB to the process parameters block,
 * then to a UNICODE_STRING inside it, and copies that text out. It takes the NtWow64 path when a
 * 32-bit process runs on a 64-bit OS, since only those calls can read the target's 64-bit
 * structures. DriveSpaceAPI returns the three byte counts from GetDiskFreeSpaceEx. Native failures
 * are raised as Win32Exception labelled with the API name.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace ALog.Domain.Common.Win32
{
    public class ProcessApi
    {
        private const int PROCESS_QUERY_INFORMATION = 1024;
        private const int PROCESS_VM_READ = 16;

        private const int PROCESS_BASIC_INFORMATION = 0;
        private const int STATUS_SUCCESS = 0;
        /// <summary>
        /// Byte offsets of the command line UNICODE_STRING inside the process parameters block, for
        /// 64-bit and 32-bit layouts.
        /// </summary>
        private const int COMMAND_LINE_OFFSET_64 = 112;
        private const int COMMAND_LINE_OFFSET_32 = 64;
        /// <summary>
        /// Byte offsets of the process parameters pointer inside the PEB, for 64-bit and 32-bit
        /// layouts.
        /// </summary>
        private const int PROCESS_PARAMETERS_OFFSET_64 = 32;
        private const int PROCESS_PARAMETERS_OFFSET_32 = 16;

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetConsoleWindow();

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool FreeConsole();


        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr OpenProcess(
            int dwDesiredAccess,
            bool bInheritHandle,
            int dwProcessId);


        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr hObject);


        [DllImport("ntdll.dll")]
        private static extern int NtQueryInformationProcess(
            IntPtr processHandle,
            int processInformationClass,
            ref ProcessInformation processInformation,
            int processInformationLength,
            out int returnLength);


        [DllImport("ntdll.dll")]
        private static extern int NtWow64QueryInformationProcess64(
            IntPtr processHandle,
            int processInformationClass,
            ref ProcessInformationWow64 processInformation,
            int processInformationLength,
            out int returnLength);


        [DllImport("ntdll.dll")]
        private static extern int NtWow64ReadVirtualMemory64(
            IntPtr hProcess,
            long lpBaseAddress,
            ref long lpBuffer,
            long dwSize,
            IntPtr lpNumberOfBytesRead);

        [DllImport("ntdll.dll")]
        private static extern int NtWow64ReadVirtualMemory64(
            IntPtr hProcess,
            long lpBaseAddress,
            ref UnicodeStringWow64 lpBuffer,
            long dwSize,
            IntPtr lpNumberOfBytesRead);

        [DllImport("ntdll.dll")]
        private static extern int NtWow64ReadVirtualMemory64(
            IntPtr hProcess,
            long lpBaseAddress,
            [MarshalAs(UnmanagedType.LPWStr)]
            string lpBuffer,
            long dwSize,
            IntPtr lpNumberOfBytesRead);


        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool ReadProcessMemory(
            IntPtr hProcess, IntPtr lpBaseAddress,
            ref IntPtr lpBuffer, IntPtr dwSize,
            IntPtr lpNumberOfBytesRead);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool ReadProcessMemory(
            IntPtr hProcess, IntPtr lpBaseAddress,
            ref UnicodeString lpBuffer, IntPtr dwSize,
            IntPtr lpNumberOfBytesRead);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool ReadProcessMemory(
            IntPtr hProcess, IntPtr lpBaseAddress,
            [MarshalAs(UnmanagedType.LPWStr)]
                string lpBuffer, IntPtr dwSize,
            IntPtr lpNumberOfBytesRead);

        /// <summary>
        /// Does nothing when no console window is attached.
        /// </summary>
        public static void FreeConsoleIfAttached()
        {
            IntPtr windowHandle = ProcessApi.GetConsoleWindow();
            if (windowHandle == IntPtr.Zero)
            {
                return;
            }

            bool success = ProcessApi.FreeConsole();
            // The error code is read right after FreeConsole, before any other native call can
            // overwrite it.
            int error = Marshal.GetLastWin32Error();
            if (!success)
            {
                throw new Win32Exception(error).SetApiName("FreeConsole");
            }
        }

        /// <summary>
        /// Returns null when no process has that id, because any exception from the lookup is
        /// swallowed. The Process for pid is disposed after its handle is used, and the returned
        /// parent is a separate object that the caller owns.
        /// </summary>
        public static Process GetParentProcess(int pid)
        {
            Process process;
            try
            {
                process = Process.GetProcessById(pid);
            }
            catch (Exception)
            {
                return null;
            }

            using (process)
            {
                return GetParentProcess(process.Handle);
            }
        }

        public static Process GetParentProcess(IntPtr handle)
        {
            ProcessInformation pbi = new ProcessInformation();
            int result, retLength;
            result = NtQueryInformationProcess(handle,
                PROCESS_BASIC_INFORMATION,
                ref pbi,
                Marshal.SizeOf(pbi),
                out retLength);

            // A nonzero NTSTATUS is passed as the exception's code.
            if (result != STATUS_SUCCESS)
            {
                throw new Win32Exception(result).SetApiName("NtQueryInformationProcess");
            }

            try
            {
                // Returns null when no process has the parent id, which GetProcessById reports as
                // ArgumentException.
                return Process.GetProcessById(pbi.InheritedFromUniqueProcessId.ToInt32());
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        public static string GetCommandLine(int processId)
        {
            return GetProcessParametersString(processId,
                Environment.Is64BitOperatingSystem
                ? COMMAND_LINE_OFFSET_64
                : COMMAND_LINE_OFFSET_32);
        }

        private static string GetProcessParametersString(int processId, int offset)
        {
            // The handle needs both query rights for the information call and read rights for the
            // memory reads. The finally block below closes it even when a read throws.
            IntPtr handle = OpenProcess(PROCESS_QUERY_INFORMATION | PROCESS_VM_READ, false, processId);
            if (handle == IntPtr.Zero)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("OpenProcess");
            }

            int processParametersOffset = Environment.Is64BitOperatingSystem
                ? PROCESS_PARAMETERS_OFFSET_64
                : PROCESS_PARAMETERS_OFFSET_32;

            try
            {
                // A 32-bit process on a 64-bit OS cannot read 64-bit structures with the plain
                // calls, so the NtWow64 variants are used; a 64-bit process, or any process on a
                // 32-bit OS, uses the native-width path.
                return Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess
                    ? GetProcessParameterStringOnWow(handle, offset, processParametersOffset)
                    : GetProcessParameterStringOnNoneWow(handle, offset, processParametersOffset);
            }
            finally
            {
                CloseHandle(handle);
            }
        }

        private static string GetProcessParameterStringOnWow(IntPtr handle, int offset, int processParametersOffset)
        {
            ProcessInformationWow64 pbi = new ProcessInformationWow64();
            var result = NtWow64QueryInformationProcess64(handle,
                PROCESS_BASIC_INFORMATION,
                ref pbi,
                Marshal.SizeOf(pbi),
                out _);

            if (result != STATUS_SUCCESS)
                throw new Win32Exception(result).SetApiName("NtWow64QueryInformationProcess64");

            // First read: the 8-byte pointer to the parameters block, stored in the PEB at
            // processParametersOffset.
            long processParameters = 0L;
            result = NtWow64ReadVirtualMemory64(handle,
                pbi.PebBaseAddress + processParametersOffset,
                ref processParameters,
                Marshal.SizeOf(processParameters),
                IntPtr.Zero);
            if (result != STATUS_SUCCESS)
                throw new Win32Exception(result).SetApiName("NtWow64ReadVirtualMemory64");

            // Second read: the UNICODE_STRING at offset inside the parameters block; with
            // GetCommandLine this is the command line, whatever the variable name says.
            UnicodeStringWow64 currentDirectory = new UnicodeStringWow64();
            result = NtWow64ReadVirtualMemory64(handle,
                processParameters + offset,
                ref currentDirectory,
                Marshal.SizeOf(currentDirectory),
                IntPtr.Zero);
            if (result != STATUS_SUCCESS)
                throw new Win32Exception(result).SetApiName("NtWow64ReadVirtualMemory64");

            // A null buffer or zero length gives an empty string rather than a third read.
            if (currentDirectory.Buffer == 0L || currentDirectory.Length == 0)
                return string.Empty;

            // Length counts bytes, so a Length of 40 allocates 20 chars; the third read copies the
            // text into this preallocated string.
            string parameterText = new string('\0', currentDirectory.Length / 2);
            result = NtWow64ReadVirtualMemory64(handle,
                currentDirectory.Buffer,
                parameterText,
                currentDirectory.Length,
                IntPtr.Zero);
            if (result != STATUS_SUCCESS)
                throw new Win32Exception(result).SetApiName("NtWow64ReadVirtualMemory64");

            return parameterText;
        }

        private static string GetProcessParameterStringOnNoneWow(IntPtr handle, int offset, int processParametersOffset)
        {
            ProcessInformation pbi = new ProcessInformation();
            var result = NtQueryInformationProcess(handle,
                PROCESS_BASIC_INFORMATION,
                ref pbi,
                Marshal.SizeOf(pbi),
                out _);

            if (result != STATUS_SUCCESS)
                throw new Win32Exception(result).SetApiName("NtQueryInformationProcess");

            // Same three steps as the NtWow64 path, but with pointer-sized values and
            // ReadProcessMemory, whose failure is read from the last Win32 error.
            IntPtr processParameters = IntPtr.Zero;
            if (!ReadProcessMemory(handle,
                pbi.PebBaseAddress + processParametersOffset,
                ref processParameters,
                new IntPtr(Marshal.SizeOf(processParameters)),
                IntPtr.Zero))
                throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("ReadProcessMemory");

            UnicodeString currentDirectory = new UnicodeString();
            if (!ReadProcessMemory(handle,
                processParameters + offset,
                ref currentDirectory,
                new IntPtr(Marshal.SizeOf(currentDirectory)),
                IntPtr.Zero))
                throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("ReadProcessMemory");

            // A null buffer or zero length gives an empty string.
            if (currentDirectory.Buffer == IntPtr.Zero || currentDirectory.Length == 0)
                return string.Empty;

            // Length counts bytes, so half that many chars are allocated to receive the text.
            string parameterText = new string('\0', currentDirectory.Length / 2);
            if (!ReadProcessMemory(handle,
                currentDirectory.Buffer,
                parameterText,
                new IntPtr(currentDirectory.Length),
                IntPtr.Zero))
                throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("ReadProcessMemory");

            return parameterText;
        }

        /// <summary>
        /// Six pointer-sized fields, 48 bytes in a 64-bit process and 24 in a 32-bit one;
        /// Marshal.SizeOf of this struct is passed as the buffer length.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ProcessInformation
        {
            // These members must match PROCESS_BASIC_INFORMATION. We map out the reserved portions as IntPtrs
            public IntPtr Reserved1;
            public IntPtr PebBaseAddress;
            public IntPtr Reserved2_0;
            public IntPtr Reserved2_1;
            public IntPtr UniqueProcessId;
            public IntPtr InheritedFromUniqueProcessId;
        }

        /// <summary>
        /// Six longs, 48 bytes, matching the 64-bit layout when called from a 32-bit process; the
        /// slot named Reserved3 is where the parent id sits, and it is not read here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ProcessInformationWow64
        {
            // These members must match PROCESS_BASIC_INFORMATION. We map out the reserved portions as IntPtrs
            public long Reserved1;
            public long PebBaseAddress;
            public long Reserved2_0;
            public long Reserved2_1;
            public long UniqueProcessId;
            public long Reserved3;
        }

        /// <summary>
        /// Sequential layout pads Buffer to pointer alignment, giving 16 bytes in a 64-bit process
        /// and 8 in a 32-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct UnicodeString
        {
            public short Length;
            public short MaximumLength;
            public IntPtr Buffer;
        }

        /// <summary>
        /// The long Buffer forces 8-byte alignment, so the struct is 16 bytes, matching a 64-bit
        /// UNICODE_STRING.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct UnicodeStringWow64
        {
            public short Length;
            public short MaximumLength;
            public long Buffer;
        }
    }

    public static class DriveSpaceAPI
    {
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int GetDiskFreeSpace(
            string lpRootPathName,
            out int lpSectorsPerCluster,
            out int lpBytesPerSector,
            out int lpNumberOfFreeClusters,
            out int lpTotalNumberOfClusters);

        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool GetDiskFreeSpaceEx(
            string lpDirectoryName,
            ref long lpFreeBytesAvailable,
            ref long lpTotalNumberOfBytes,
            ref long lpTotalNumberOfFreeBytes);

        /// <summary>
        /// FreeBytesAvailable is the free space open to the calling user, which can be less than
        /// TotalNumberOfFreeBytes for the whole volume.
        /// </summary>
        public static DriveSpaceInfo GetDiskSpaceInfoInBytes(string directoryName)
        {
            long freeBytesAvailable = 0;
            long totalNumberOfBytes = 0;
            long totalNumberOfFreeBytes = 0;
            bool success = GetDiskFreeSpaceEx(directoryName,
                ref freeBytesAvailable,
                ref totalNumberOfBytes,
                ref totalNumberOfFreeBytes);
            if (!success)
            {

                // The error code is read right after the call, before anything else can overwrite
                // it.
                int error = Marshal.GetLastWin32Error();
                throw new Win32Exception(error).SetApiName("GetDiskFreeSpaceEx");
            }

            var diskInfo = new DriveSpaceInfo
            {
                DirectoryName = directoryName,
                FreeBytesAvailable = freeBytesAvailable,
                TotalNumberOfBytes = totalNumberOfBytes,
                TotalNumberOfFreeBytes = totalNumberOfFreeBytes
            };
            return diskInfo;
        }
    }
}
