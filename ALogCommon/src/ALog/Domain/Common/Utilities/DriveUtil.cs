/*
 * Returns the root, such as "D:\", of the ready fixed drive with the most free space, or the
 * system drive's root when none qualifies.
 */
using System;
using System.IO;
using System.Linq;

namespace ALog.Domain.Common.Utilities
{
    public class DriveUtil
    {
        public static string GetMaxFreeDriveLocalPath()
        {
            return DriveInfo.GetDrives()
                .Where(a => a.IsReady && a.DriveType == DriveType.Fixed)
                .OrderByDescending(a => a.TotalFreeSpace)
                .FirstOrDefault()?.Name ?? Path.GetPathRoot(Environment.SystemDirectory);
        }
    }
}
