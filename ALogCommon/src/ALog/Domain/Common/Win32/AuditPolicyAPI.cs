/*
 * Declares the advapi32, kernel32 and mpr entry points and the marshalled structures needed to
 * read and change the system audit policy. There are three groups. The Audit* functions enumerate
 * categories and subcategories by GUID, look up their names and query or set per-subcategory
 * policy, and hand back buffers released with AuditFree. The Lsa* functions return NTSTATUS codes,
 * which are compared with ErrorSuccess and turned into Win32 codes by LsaNtStatusToWinError. The
 * token functions enable SeSecurityPrivilege on the current process. Only the subcategory
 * enumeration has a managed wrapper, which widens its count.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ALog.Domain.Common.Win32
{
    /// <summary>
    /// 監査ポリシー API (advapi32 の Audit* / Lsa*) のラッパー
    /// </summary>
    public static class AuditPolicyAPI
    {
        /// <summary>
        /// Privilege name passed to LookupPrivilegeValue; the token values below are the access
        /// rights asked of OpenProcessToken and the values written into TokPriv1Luid.Attributes.
        /// </summary>
        public const string SE_SECURITY_NAME = "SeSecurityPrivilege";
        public const int SE_PRIVILEGE_DISABLED = 0x0;
        public const int SE_PRIVILEGE_ENABLED = 0x2;
        public const int TOKEN_QUERY = 0x8;
        public const int TOKEN_ADJUST_PRIVILEGES = 0x20;
        /// <summary>
        /// Win32 success code for functions that return an error value directly, as opposed to the
        /// NTSTATUS constant below used for the Lsa* results.
        /// </summary>
        public const int ERROR_SUCCESS = 0;
        /// <summary>
        /// NTSTATUS の STATUS_SUCCESS
        /// </summary>
        public const uint ErrorSuccess = 0;

        /// <summary>
        /// POLICY_AUDIT_EVENT_* (旧監査ポリシーと AUDIT_POLICY_INFORMATION の AuditingInformation)
        /// </summary>
        public enum AuditPolicyValue : uint
        {
            /// <summary>
            /// Bit values written as a whole uint into AuditingInformation: Success turns on
            /// success auditing and None clears auditing.
            /// </summary>
            Success = 0x1,
            None = 0x4,
        }

        /// <summary>
        /// Access mask for LsaOpenPolicy; each member is a single bit and they may be ORed, so view
        /// audit information plus set audit requirements gives 0x102.
        /// </summary>
        [Flags]
        public enum LSA_ACCESS_POLICY : uint
        {
            POLICY_VIEW_LOCAL_INFORMATION = 0x00000001,
            POLICY_VIEW_AUDIT_INFORMATION = 0x00000002,
            POLICY_GET_PRIVATE_INFORMATION = 0x00000004,
            POLICY_TRUST_ADMIN = 0x00000008,
            POLICY_CREATE_ACCOUNT = 0x00000010,
            POLICY_CREATE_SECRET = 0x00000020,
            POLICY_CREATE_PRIVILEGE = 0x00000040,
            POLICY_SET_DEFAULT_QUOTA_LIMITS = 0x00000080,
            POLICY_SET_AUDIT_REQUIREMENTS = 0x00000100,
            POLICY_AUDIT_LOG_ADMIN = 0x00000200,
            POLICY_SERVER_ADMIN = 0x00000400,
            POLICY_LOOKUP_NAMES = 0x00000800,
            POLICY_NOTIFICATION = 0x00001000,
        }

        /// <summary>
        /// AUDIT_POLICY_INFORMATION
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct AuditPolicyInformation
        {
            /// <summary>
            /// Field order and types follow AUDIT_POLICY_INFORMATION exactly, because arrays of
            /// this struct are copied to and from native memory by sequential layout.
            /// </summary>
            public Guid AuditSubCategoryGuid;
            public AuditPolicyValue AuditingInformation;
            public Guid AuditCategoryGuid;
        }

        /// <summary>
        /// POLICY_AUDIT_EVENTS_INFO
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PolicyAuditEventsInfo
        {
            /// <summary>
            /// Marshalled as one byte to match the native BOOLEAN; EventAuditingOptions points to
            /// MaximumAuditEventCount option values, one per category.
            /// </summary>
            [MarshalAs(UnmanagedType.U1)]
            public bool AuditingMode;
            public IntPtr EventAuditingOptions;
            public int MaximumAuditEventCount;
        }

        /// <summary>
        /// LSA_UNICODE_STRING
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct LsaUnicodeStringStruct
        {
            public ushort Length;
            public ushort MaximumLength;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Buffer;

            /// <summary>
            /// Length and MaximumLength count bytes, not characters. For "abc", Length is 3 * 2 = 6
            /// and MaximumLength is 8, which leaves room for the terminator. A null value gives 0
            /// and 2.
            /// </summary>
            public LsaUnicodeStringStruct(string value)
            {
                Buffer = value;
                Length = (ushort)((value ?? string.Empty).Length * 2);
                MaximumLength = (ushort)(Length + 2);
            }
        }

        /// <summary>
        /// LSA_OBJECT_ATTRIBUTES
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct LsaObjectAttributes
        {
            /// <summary>
            /// Passed to LsaOpenPolicy, whose object attributes are reserved, so every member can
            /// stay zero.
            /// </summary>
            public uint Length;
            public IntPtr RootDirectory;
            public IntPtr ObjectName;
            public uint Attributes;
            public IntPtr SecurityDescriptor;
            public IntPtr SecurityQualityOfService;
        }

        /// <summary>
        /// 特権一つ分の TOKEN_PRIVILEGES
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TokPriv1Luid
        {
            /// <summary>
            /// Pack = 1 keeps the 8-byte Luid right after the 4-byte Count, as in TOKEN_PRIVILEGES
            /// with one LUID_AND_ATTRIBUTES entry. The whole struct is therefore 4 + 8 + 4 = 16
            /// bytes.
            /// </summary>
            public int Count;
            public long Luid;
            public int Attributes;
        }

        /// <summary>
        /// Returns a native array of category GUIDs and its length; the array is released with
        /// AuditFree.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool AuditEnumerateCategories(out IntPtr ppAuditCategoriesArray, out int pCountReturned);

        /// <summary>
        /// The native count is a 32-bit ULONG, so it is received as uint here and widened by the
        /// public wrapper below.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, EntryPoint = "AuditEnumerateSubCategories")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool AuditEnumerateSubCategoriesNative(IntPtr pAuditCategoryGuid,
            [MarshalAs(UnmanagedType.U1)] bool bRetrieveAllSubCategories, out IntPtr ppAuditSubCategoriesArray, out uint pCountReturned);

        /// <summary>
        /// Calls the native function and copies its uint count into the ulong out parameter; the
        /// returned array still has to be released with AuditFree.
        /// </summary>
        public static bool AuditEnumerateSubCategories(IntPtr pAuditCategoryGuid, bool bRetrieveAllSubCategories,
            out IntPtr ppAuditSubCategoriesArray, out ulong pCountReturned)
        {
            uint count;
            var result = AuditEnumerateSubCategoriesNative(pAuditCategoryGuid, bRetrieveAllSubCategories, out ppAuditSubCategoriesArray, out count);
            pCountReturned = count;
            return result;
        }

        /// <summary>
        /// Bound to the ANSI export, so the name pointer it returns is read as an ANSI string and
        /// then released with AuditFree; the subcategory lookup below works the same way.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Ansi, EntryPoint = "AuditLookupCategoryNameA")]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool AuditLookupCategoryName(IntPtr pAuditCategoryGuid, out IntPtr ppszCategoryName);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Ansi, EntryPoint = "AuditLookupSubCategoryNameA")]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool AuditLookupSubCategoryName(IntPtr pAuditSubCategoryGuid, out IntPtr ppszSubCategoryName);

        /// <summary>
        /// Reads policyCount GUIDs from pSubCategoryGuids. ppAuditPolicy receives that many
        /// AuditPolicyInformation entries in one block, which is released with AuditFree.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool AuditQuerySystemPolicy(IntPtr pSubCategoryGuids, uint policyCount, out IntPtr ppAuditPolicy);

        /// <summary>
        /// The managed array is copied in for the call, and policyCount is the number of its
        /// entries to apply.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool AuditSetSystemPolicy([In] AuditPolicyInformation[] pAuditPolicy, uint policyCount);

        [DllImport("advapi32.dll")]
        public static extern void AuditFree(IntPtr buffer);

        /// <summary>
        /// Returns a pseudo-handle to the current process that needs no CloseHandle, unlike the
        /// token handle from OpenProcessToken.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetCurrentProcess();

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool OpenProcessToken(IntPtr processHandle, int desiredAccess, ref IntPtr tokenHandle);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "LookupPrivilegeValueW")]
        public static extern bool LookupPrivilegeValue(string lpSystemName, string lpName, ref long lpLuid);

        /// <summary>
        /// Sets the one privilege described by newState. The call can report success without
        /// assigning it, so Marshal.GetLastWin32Error is checked to confirm the change.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool AdjustTokenPrivileges(IntPtr tokenHandle, bool disableAllPrivileges, ref TokPriv1Luid newState,
            int bufferLength, IntPtr previousState, IntPtr returnLength);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// Returns an NTSTATUS, not a Win32 code: compare it with ErrorSuccess and pass any other
        /// value through LsaNtStatusToWinError. The handle is later closed with LsaClose.
        /// </summary>
        [DllImport("advapi32.dll")]
        public static extern uint LsaOpenPolicy(ref LsaUnicodeStringStruct systemName, ref LsaObjectAttributes objectAttributes,
            LSA_ACCESS_POLICY desiredAccess, out IntPtr policyHandle);

        /// <summary>
        /// informationClass selects the POLICY_INFORMATION_CLASS; the returned buffer is native
        /// memory released with LsaFreeMemory.
        /// </summary>
        [DllImport("advapi32.dll")]
        public static extern uint LsaQueryInformationPolicy(IntPtr policyHandle, uint informationClass, out IntPtr buffer);

        [DllImport("advapi32.dll")]
        public static extern uint LsaSetInformationPolicy(IntPtr policyHandle, uint informationClass, IntPtr buffer);

        [DllImport("advapi32.dll")]
        public static extern uint LsaClose(IntPtr policyHandle);

        [DllImport("advapi32.dll")]
        public static extern uint LsaFreeMemory(IntPtr buffer);

        [DllImport("advapi32.dll")]
        public static extern uint LsaNtStatusToWinError(uint status);

        /// <summary>
        /// Reads the extended error last reported by an mpr network function into the two
        /// caller-sized buffers, whose sizes are given in characters.
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode, EntryPoint = "WNetGetLastErrorW")]
        public static extern uint WNetGetLastError(out uint lpError, StringBuilder lpErrorBuf, uint nErrorBufSize,
            StringBuilder lpNameBuf, uint nNameBufSize);

        /// <summary>
        /// Fills lpBuffer with the system text for a message id. nSize is the buffer's capacity in
        /// characters, and the return value is the count written, or zero on failure.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "FormatMessageW")]
        public static extern int FormatMessage(uint dwFlags, IntPtr lpSource, uint dwMessageId, uint dwLanguageId,
            StringBuilder lpBuffer, int nSize, IntPtr arguments);
    }
}
