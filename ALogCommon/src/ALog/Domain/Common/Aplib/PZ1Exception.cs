/*
 * Carries a PZ1 result code out of code that returns an EntryPack instead of a PZ1Result; the
 * level is Error unless a level is passed in.
 */
using ALog.Domain.Common.Aplib.DigitalSignature;
using Ionic.Zip;
using LTSV;
using System;

namespace ALog.Domain.Common.Aplib
{
    class PZ1Exception : Exception
    {
        internal PZ1Exception(int errorCode)
        {
            ErrorCode = errorCode;
            Level = ResultLv.Error;
        }

        internal PZ1Exception(int errorCode, ResultLv lv)
        {
            ErrorCode = errorCode;
            Level = lv;
        }

        internal ResultLv Level { get; private set; }
        internal int ErrorCode { get; private set; }
    }
}
