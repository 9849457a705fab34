/*
 * Sequential layout mirroring the leading fields of the native cabinet file record. CharSet.Auto
 * decides how NameInCabinet's string marshals, and DosDate and DosTime are in the form
 * DateTimeConvert.DosDateTimeToFileTime takes.
 */
using System;
using System.Runtime.InteropServices;

namespace ALog.Domain.Common.Utilities.CabinetFile
{
    /// <summary>
    /// キャビネット内のファイル情報（setupapi の FILE_IN_CABINET_INFO、先頭から DosTime まで）。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct FILE_IN_CABINET_INFO
    {
        public String NameInCabinet;
        public UInt32 FileSize;
        public UInt32 Win32Error;
        public UInt16 DosDate;
        public UInt16 DosTime;
    }
}
