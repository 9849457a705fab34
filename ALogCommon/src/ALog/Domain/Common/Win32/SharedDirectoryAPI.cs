/*
 * Creates a Windows network share on a directory, with an access list that grants one account the
 * given rights. CreateShare resolves the account to a SID with a sizing call and then a real call.
 * It builds a one-entry ACL, wraps it in a security descriptor, puts that descriptor into a
 * SHARE_INFO_502 and passes the result to NetShareAdd. Every unmanaged buffer is an
 * UnmanagedStructure held in one using block, so the SID, ACL and descriptor stay allocated until
 * NetShareAdd returns and are freed afterwards, even when a step throws.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel; // for Win32Exception
using System.Text;           // for StringBuilder
using System.Security;
using Microsoft.Win32.SafeHandles;
using ALog.Domain.Common.Utilities;

namespace ALog.Domain.Common.Win32
{
    public static class SharedDirectoryAPI
    {
        /// <summary>
        /// At level 502, buf must point to a SHARE_INFO_502; IntPtr.Zero for parm_err asks for no
        /// index of a bad parameter.
        /// </summary>
        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int NetShareAdd([MarshalAs(UnmanagedType.LPWStr)] string strServer, 
                                             int dwLevel,
                                             IntPtr buf,
                                             IntPtr parm_err);

        [DllImport("netapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern uint NetShareDel([MarshalAs(UnmanagedType.LPWStr)] string strServer,
                                              [MarshalAs(UnmanagedType.LPWStr)] string strNetName,
                                              int reserved);

        /// <summary>
        /// On success the API allocates the block returned in bufPtr, which is released with
        /// NetApiBufferFree.
        /// </summary>
        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int NetShareGetInfo([MarshalAs(UnmanagedType.LPWStr)] string serverName,
                                                 [MarshalAs(UnmanagedType.LPWStr)] string netName,
                                                 int level,
                                                 out IntPtr bufPtr);

        [DllImport("netapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern uint NetShareSetInfo(string servername, string netname, uint level, IntPtr buffer, out uint parm_err);

        //지정된 경로에 공유 생성
        public static void CreateShare(string serverName, string directoryPath, string shareName, string shareDesc, string userName, bool admin, SecurityAPI.SharedAccessRights accessRights)
        {

            //전체 계정 확인
            uint cbSize = 0;
            StringBuilder referencedDomainName = new StringBuilder();
            uint cchReferencedDomainName = (uint)referencedDomainName.Capacity;
            SecurityAPI.SID_NAME_USE sidUse;
            SECURITY_DESCRIPTOR dummySd = new SECURITY_DESCRIPTOR();
            int sdSize = Marshal.SizeOf(dummySd);

            // Sizing call: with no SID buffer and cbSize 0 the lookup cannot succeed, but it
            // writes the required SID length into cbSize; its result is not checked.
            bool result = SecurityAPI.LookupAccountName(null, userName, IntPtr.Zero, ref cbSize, referencedDomainName, ref cchReferencedDomainName, out sidUse);

            SHARE_INFO_502 info502 = new SHARE_INFO_502();
            info502.shi502_netname = shareName;
            info502.shi502_type = (uint)SHARE_TYPE.STYPE_DISKTREE;
            // An admin share gets STYPE_SPECIAL and a trailing $, so logs becomes logs$.
            if (admin)
            {
                info502.shi502_type = (uint)SHARE_TYPE.STYPE_SPECIAL;
                info502.shi502_netname += "$";
            }
            info502.shi502_permissions = 0;
            info502.shi502_path = directoryPath;
            info502.shi502_passwd = IntPtr.Zero;
            info502.shi502_remark = shareDesc;
            info502.shi502_max_uses = -1;
            int share502Size = Marshal.SizeOf(info502);

            // Despite its name, this cbSize-byte buffer receives the account's SID, and the same
            // handle is the SID given to AddAccessAllowedAce.
            using (UnmanagedStructure referencedDomainNamePtr = new UnmanagedStructure((int)cbSize))
            using (UnmanagedStructure accessControlListPtr = new UnmanagedStructure(64 + (int)cbSize))
            using (UnmanagedStructure securityDescriptorPtr = new UnmanagedStructure(sdSize))
            using (UnmanagedStructure buffPtr = new UnmanagedStructure(share502Size))
            {
                bool bResult = SecurityAPI.LookupAccountName(
                    null,
                    userName,
                    referencedDomainNamePtr.DangerousGetHandle(),
                    ref cbSize,
                    referencedDomainName,
                    ref cchReferencedDomainName,
                    out sidUse);

                if (!bResult)
                {
                    int error = Marshal.GetLastWin32Error();
                    throw new Win32Exception(error).SetApiName(nameof(SecurityAPI.LookupAccountName));
                }

                bResult = SecurityAPI.InitializeAcl(
                    accessControlListPtr.DangerousGetHandle(),
                    (uint)(64 + cbSize),
                    (uint)SecurityAPI.ACL_REVISION.ACL_REVISION2);

                if (!bResult)
                {
                    int error = Marshal.GetLastWin32Error();
                    throw new Win32Exception(error).SetApiName(nameof(SecurityAPI.InitializeAcl));
                }

                // Adds the only ACE, reinterpreting accessRights as an access mask for the
                // looked-up SID.
                bResult = SecurityAPI.AddAccessAllowedAce(
                    accessControlListPtr.DangerousGetHandle(),
                    (uint)SecurityAPI.ACL_REVISION.ACL_REVISION2,
                    (SecurityAPI.ACCESS_MASK)accessRights ,
                    referencedDomainNamePtr.DangerousGetHandle());

                if (!bResult)
                {
                    int error = Marshal.GetLastWin32Error();
                    throw new Win32Exception(error).SetApiName(nameof(SecurityAPI.AddAccessAllowedAce));
                }

                // Copying the zeroed template initialises the buffer, because AllocCoTaskMem does
                // not clear memory.
                Marshal.StructureToPtr(dummySd, securityDescriptorPtr.DangerousGetHandle(), false);

                bResult = SecurityAPI.InitializeSecurityDescriptor(
                    securityDescriptorPtr.DangerousGetHandle(),
                    1 /*SECURITY_DESCRIPTOR_REVISION*/);

                if (!bResult)
                {
                    int error = Marshal.GetLastWin32Error();
                    throw new Win32Exception(error).SetApiName(nameof(SecurityAPI.InitializeSecurityDescriptor));
                }

                // The DACL is marked present and not defaulted. The descriptor only points at the
                // ACL buffer, so that buffer must outlive NetShareAdd.
                bResult = SecurityAPI.SetSecurityDescriptorDacl(
                    securityDescriptorPtr.DangerousGetHandle(),
                    true,
                    accessControlListPtr.DangerousGetHandle(),
                    false);

                if (!bResult)
                {
                    int error = Marshal.GetLastWin32Error();
                    throw new Win32Exception(error).SetApiName(nameof(SecurityAPI.SetSecurityDescriptorDacl));
                }

                info502.shi502_security_descriptor = securityDescriptorPtr.DangerousGetHandle();

                Marshal.StructureToPtr(info502, buffPtr.DangerousGetHandle(), false);

                var serverUncName = PathUtil.GetUncServerName(serverName);
                int returnCode = NetShareAdd(serverUncName, 502, buffPtr.DangerousGetHandle(), IntPtr.Zero);
                // StructureToPtr allocated unmanaged copies of the LPWStr strings. They are freed
                // here before the return code is checked, so they are released on failure too.
                Marshal.DestroyStructure(buffPtr.DangerousGetHandle(), typeof(SHARE_INFO_502));

                // ERROR_ALREADY_SHARED:2118
                if (returnCode != 0 && returnCode != 2118)
                {
                    // On 2118 the existing share keeps its own path and permissions, and no
                    // exception is raised.
                    throw new Win32Exception(returnCode).SetApiName(nameof(SharedDirectoryAPI.NetShareAdd));
                }
            }
        }

        /// <summary>
        /// The underlying type is ulong, but values are stored into the uint shi502_type, and each
        /// value here fits in 32 bits.
        /// </summary>
        public enum SHARE_TYPE : ulong
        {
            STYPE_DISKTREE = 0x00000000,//디스크 드라이브

            STYPE_PRINTQ = 0x00000001,//프린트 큐

            STYPE_DEVICE = 0x00000002,//통신 디바이스

            STYPE_IPC = 0x00000003,//프로세스간 통신

            STYPE_SPECIAL = 0x80000000 // Admin$ 같은 특수 공유
        };

        /// <summary>
        /// Field order and types follow the Win32 SHARE_INFO_502 layout, so the struct can be
        /// marshalled in place; strings become LPWStr pointers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHARE_INFO_502
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string shi502_netname;

            public UInt32 shi502_type;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string shi502_remark;

            public Int32 shi502_permissions;

            public Int32 shi502_max_uses;

            public Int32 shi502_current_uses;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string shi502_path;

            public IntPtr shi502_passwd;

            public Int32 shi502_reserved;

            public IntPtr shi502_security_descriptor;
        }

        /// <summary>
        /// Used only as a zeroed template and for its size. Two bytes and a short come first, then
        /// four aligned pointers, giving 8+4*8=40 bytes on 64-bit and 4+4*4=20 on 32-bit.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SECURITY_DESCRIPTOR
        {
            public byte revision;
            public byte size;
            public short control;
            public IntPtr owner;
            public IntPtr group;
            public IntPtr sacl;
            public IntPtr dacl;
        }
    }

    /// <summary>
    /// SafeHandle that owns a CoTaskMem block. Disposal or finalization frees the block once
    /// through ReleaseHandle.
    /// </summary>
    public sealed class UnmanagedStructure : SafeHandleZeroOrMinusOneIsInvalid
    {
        public UnmanagedStructure(int size) : base(true)
        {
            this.handle = Marshal.AllocCoTaskMem(size);
        }

        protected override bool ReleaseHandle()
        {
            Marshal.FreeCoTaskMem(this.handle);
            return true;
        }
    }
}
