/*
 * Wraps three kinds of native resources in SafeHandle so they are released once, even when the
 * owner is not disposed explicitly: event log query handles closed with EvtClose, classic event
 * log handles closed with CloseEventLog, and COM task memory freed with Marshal.FreeCoTaskMem. All
 * three treat a zero or closed handle as invalid, so no release call is made for zero.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32.SafeHandles;

namespace ALog.Domain.Common.Win32
{
    [SecuritySafeCritical]
    public sealed class EvtxLogHandle : SafeHandle
    {
        /// <summary>
        /// The parameterless constructor lets the interop marshaller create an instance when a
        /// native call returns this handle type.
        /// </summary>
        private EvtxLogHandle()
            : base(IntPtr.Zero, true)
        {
        }

        public EvtxLogHandle(IntPtr handle)
            : base(IntPtr.Zero, true)
        {
            SetHandle(handle);
        }

        public override bool IsInvalid => IsClosed || (handle == IntPtr.Zero);
        protected override bool ReleaseHandle()
        {
            EventLogAPI.EvtClose(handle);
            // Clears the field and reports success whatever the close call returned.
            handle = IntPtr.Zero;
            return true;
        }

        /// <summary>
        /// Each access builds a new, invalid handle that owns nothing.
        /// </summary>
        public static EvtxLogHandle Zero => new EvtxLogHandle();
    }

    [SecuritySafeCritical]
    public sealed class EvtLogHandle : SafeHandle
    {
        private EvtLogHandle()
            : base(IntPtr.Zero, true)
        {
        }

        public EvtLogHandle(IntPtr handle)
            : base(IntPtr.Zero, true)
        {
            SetHandle(handle);
        }

        public override bool IsInvalid => IsClosed || (handle == IntPtr.Zero);
        protected override bool ReleaseHandle()
        {
            EventLogAPI.CloseEventLog(handle);
            handle = IntPtr.Zero;
            return true;
        }

        public static EvtLogHandle Zero => new EvtLogHandle();

    }

    [SecurityCritical(SecurityCriticalScope.Everything)]
    internal sealed class CoTaskMemSafeHandle : SafeHandle
    {
        internal CoTaskMemSafeHandle()
            : base((IntPtr)0, true)
        {
        }

        internal void SetMemory(IntPtr handle)
        {
            SetHandle(handle);
        }

        internal IntPtr GetMemory()
        {
            return handle;
        }

        public override bool IsInvalid => IsClosed || (handle == IntPtr.Zero);
        protected override bool ReleaseHandle()
        {
            Marshal.FreeCoTaskMem(handle);
            handle = IntPtr.Zero;
            return true;
        }

        public static CoTaskMemSafeHandle Zero => new CoTaskMemSafeHandle();
    }
}
