/*
 * Reads and writes the settings of one event log channel through a channel-config handle opened in
 * the constructor and held until Dispose. Each getter makes a fresh native query, and each setter
 * stages a typed variant on the handle. Nothing reaches the channel until SaveChanges succeeds.
 * Every failing native call is rethrown as a Win32Exception carrying the function name.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using static ALog.Domain.Common.Win32.EventLogAPI;

namespace ALog.Domain.Common.Win32
{
    /// <summary>
    /// イベントログのチャンネル設定 (EvtOpenChannelConfig)。値の変更は SaveChanges でサーバーへ送る。
    /// </summary>
    public class EventLogConfiguration : IDisposable
    {
        // EVT_CHANNEL_CONFIG_PROPERTY_ID
        private const int EvtChannelConfigEnabled = 0;
        /// <summary>
        /// Property ids passed to the get and set calls; the retention and auto-backup flags
        /// together decide LogMode.
        /// </summary>
        private const int EvtChannelLoggingConfigRetention = 6;
        private const int EvtChannelLoggingConfigAutoBackup = 7;
        private const int EvtChannelLoggingConfigMaxSize = 8;
        private const int EvtChannelLoggingConfigLogFilePath = 9;

        // EVT_VARIANT_TYPE
        private const uint EvtVarTypeString = 1;
        /// <summary>
        /// Type tags written to EvtVariant.Type on every set, so the native side knows which union
        /// member to read.
        /// </summary>
        private const uint EvtVarTypeUInt64 = 10;
        private const uint EvtVarTypeBoolean = 13;

        [StructLayout(LayoutKind.Explicit, Size = 16)]
        private struct EvtVariant
        {
            /// <summary>
            /// The value members overlap at offset 0 as in the native union, so only the member
            /// matching Type is meaningful; a string value is a pointer into the buffer it was read
            /// from.
            /// </summary>
            [FieldOffset(0)] public ulong UInt64Val;
            [FieldOffset(0)] public int BooleanVal;
            [FieldOffset(0)] public IntPtr StringVal;
            [FieldOffset(8)] public uint Count;
            [FieldOffset(12)] public uint Type;
        }

        [DllImport("wevtapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern EvtxLogHandle EvtOpenChannelConfig(EvtxLogHandle session, string channelPath, int flags);

        [DllImport("wevtapi.dll", SetLastError = true)]
        private static extern bool EvtGetChannelConfigProperty(EvtxLogHandle channelConfig, int propertyId, int flags,
            int propertyValueBufferSize, IntPtr propertyValueBuffer, out int propertyValueBufferUsed);

        [DllImport("wevtapi.dll", SetLastError = true)]
        private static extern bool EvtSetChannelConfigProperty(EvtxLogHandle channelConfig, int propertyId, int flags, ref EvtVariant propertyValue);

        [DllImport("wevtapi.dll", SetLastError = true)]
        private static extern bool EvtSaveChannelConfig(EvtxLogHandle channelConfig, int flags);

        private readonly EvtxLogHandle handle;

        public string LogName { get; }

        public EventLogConfiguration(string logName, EventLogSession session)
        {
            LogName = logName;
            // A null session passes the zero handle, which opens the channel on the local machine.
            handle = EvtOpenChannelConfig(session != null ? session.Handle : EvtxLogHandle.Zero, logName, 0);
            if (handle.IsInvalid)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("EvtOpenChannelConfig").WithData("LogName", logName);
            }
        }

        public bool IsEnabled
        {
            get { return GetProperty(EvtChannelConfigEnabled, v => v.BooleanVal != 0); }
            // Writes the flag as a 32-bit 1 or 0.
            set { SetProperty(EvtChannelConfigEnabled, new EvtVariant { BooleanVal = value ? 1 : 0, Type = EvtVarTypeBoolean }); }
        }

        public string LogFilePath
        {
            // The string is copied into managed memory before GetProperty frees the native buffer
            // it points into.
            get { return GetProperty(EvtChannelLoggingConfigLogFilePath, v => Marshal.PtrToStringUni(v.StringVal)); }
            set
            {
                // The native copy must outlive the set call, so it is freed only after SetProperty
                // returns or throws.
                var str = Marshal.StringToHGlobalUni(value);
                try
                {
                    SetProperty(EvtChannelLoggingConfigLogFilePath, new EvtVariant { StringVal = str, Type = EvtVarTypeString });
                }
                finally
                {
                    Marshal.FreeHGlobal(str);
                }
            }
        }

        public long MaximumSizeInBytes
        {
            // Stored as an unsigned 64-bit value; the casts between long and ulong keep the bit
            // pattern.
            get { return (long)GetProperty(EvtChannelLoggingConfigMaxSize, v => v.UInt64Val); }
            set { SetProperty(EvtChannelLoggingConfigMaxSize, new EvtVariant { UInt64Val = (ulong)value, Type = EvtVarTypeUInt64 }); }
        }

        /// <summary>
        /// 自動バックアップは Retention と AutoBackup の両方が有効、上書きは両方が無効
        /// </summary>
        public EventLogMode LogMode
        {
            get
            {
                // Reads as auto-backup only when both flags are set; any mix, such as retention on
                // with auto-backup off, reads as overwrite.
                return GetProperty(EvtChannelLoggingConfigRetention, v => v.BooleanVal != 0)
                       && GetProperty(EvtChannelLoggingConfigAutoBackup, v => v.BooleanVal != 0)
                    ? EventLogMode.EVT_LOG_AUTO_BACKUP
                    : EventLogMode.EVT_LOG_OVERWRITE_EVENTS_AS_NECESSARY;
            }
            set
            {
                // Both flags are written with the same value, so a later read returns the mode
                // just set.
                var autoBackup = value == EventLogMode.EVT_LOG_AUTO_BACKUP ? 1 : 0;
                SetProperty(EvtChannelLoggingConfigRetention, new EvtVariant { BooleanVal = autoBackup, Type = EvtVarTypeBoolean });
                SetProperty(EvtChannelLoggingConfigAutoBackup, new EvtVariant { BooleanVal = autoBackup, Type = EvtVarTypeBoolean });
            }
        }

        /// <summary>
        /// Commits every staged change; without this call, the setters have no lasting effect.
        /// </summary>
        public void SaveChanges()
        {
            if (!EvtSaveChannelConfig(handle, 0))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("EvtSaveChannelConfig").WithData("LogName", LogName);
            }
        }

        public void Dispose()
        {
            handle.Dispose();
        }

        public override string ToString()
        {
            // Each placeholder triggers a native read, six in all since LogMode reads two
            // properties, so any failure throws from ToString.
            return $"LogName={LogName}, LogFilePath={LogFilePath}, LogMode={LogMode}, MaximumSizeInBytes={MaximumSizeInBytes}, IsEnabled={IsEnabled}";
        }

        private T GetProperty<T>(int propertyId, Func<EvtVariant, T> read)
        {
            int used;
            // The first call passes no buffer and only learns the size needed, so its failure
            // result is ignored. The buffer is at least one EvtVariant, so PtrToStructure stays
            // within it.
            EvtGetChannelConfigProperty(handle, propertyId, 0, 0, IntPtr.Zero, out used);
            var buffer = Marshal.AllocHGlobal(Math.Max(used, Marshal.SizeOf(typeof(EvtVariant))));
            try
            {
                // A string property needs more than 16 bytes, because its text follows the variant
                // in the same buffer.
                if (!EvtGetChannelConfigProperty(handle, propertyId, 0, used, buffer, out used))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("EvtGetChannelConfigProperty");
                }
                // read runs before the finally frees the buffer, so it must copy out anything it
                // keeps.
                return read((EvtVariant)Marshal.PtrToStructure(buffer, typeof(EvtVariant)));
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        private void SetProperty(int propertyId, EvtVariant value)
        {
            // The variant is passed by reference for this call only, so any pointer inside it must
            // stay valid until the call returns.
            if (!EvtSetChannelConfigProperty(handle, propertyId, 0, ref value))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("EvtSetChannelConfigProperty");
            }
        }
    }
}
