/*
 * Declares the Win32 FILETIME and SYSTEMTIME layouts as classes and P/Invoke entry points in
 * kernel32, so a DOS date/time pair can become a FILETIME and then a SYSTEMTIME. Being classes,
 * they marshal by reference, so the caller allocates an instance for each [Out] argument and reads
 * its fields after the call. A false return means failure, and SetLastError lets
 * Marshal.GetLastWin32Error report the cause.
 */
using System;
using System.Runtime.InteropServices;

namespace ALog.Domain.Common.Utilities.CabinetFile
{
    [StructLayout(LayoutKind.Sequential)]
    public class FILETIME
    {
        /// <summary>
        /// Low and high 32-bit halves of the 64-bit FILETIME value; declaration order must match
        /// the native layout.
        /// </summary>
        public UInt32 dwLowDateTime;
        public UInt32 dwHighDateTime;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class SYSTEMTIME
    {
        public UInt16 wYear;
        public UInt16 wMonth;
        public UInt16 wDayOfWeek;
        public UInt16 wDay;
        public UInt16 wHour;
        public UInt16 wMinute;
        public UInt16 wSecond;
        public UInt16 wMilliseconds;
    }

    /// <summary>
    /// DOS 日時・FILETIME・SYSTEMTIME の相互変換（kernel32）。
    /// </summary>
    public static class DateTimeConvert
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool DosDateTimeToFileTime(UInt16 wFatDate, UInt16 wFatTime, [Out] FILETIME lpFileTime);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool FileTimeToSystemTime([In] FILETIME lpFileTime, [Out] SYSTEMTIME lpSystemTime);
    }
}
