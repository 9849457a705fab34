/*
 * Return codes for cabinet file callbacks and the callback signature: context, notification code
 * and two pointer parameters.
 */
using System;

namespace ALog.Domain.Common.Utilities.CabinetFile
{
    public enum FILEOP : uint
    {
        FILEOP_ABORT = 0,
        FILEOP_DOIT = 1,
        FILEOP_SKIP = 2
    };

    public delegate UInt32 PSP_FILE_CALLBACK(UInt32 context, UInt32 notification, IntPtr param1, IntPtr param2);
}
