/*
 * Declares advapi32 entry points for turning an account name into a SID and for building a
 * discretionary ACL and a security descriptor that holds it. The usual order is: look up the SID,
 * initialize an ACL buffer, add access-allowed entries for that SID, then initialize a security
 * descriptor and attach the ACL as its DACL. Every declaration sets the last Win32 error, so
 * failures can be read through Marshal.GetLastWin32Error.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ALog.Domain.Common.Win32
{
    /// <summary>
    /// アカウント・ACL・セキュリティ記述子 API (advapi32) のラッパー
    /// </summary>
    public static class SecurityAPI
    {
        /// <summary>
        /// 共有に与えるアクセス権 (ACCESS_MASK の値)
        /// </summary>
        [Flags]
        public enum SharedAccessRights : uint
        {
        }

        [Flags]
        public enum ACCESS_MASK : uint
        {
        }

        public enum SID_NAME_USE
        {
        }

        public enum ACL_REVISION : uint
        {
            /// <summary>
            /// Revision value that InitializeAcl and AddAccessAllowedAce take as their revision
            /// argument.
            /// </summary>
            ACL_REVISION2 = 2,
        }

        /// <summary>
        /// Usually called twice: first with a zero pointer and zero sizes so that cbSid and
        /// cchReferencedDomainName receive the required lengths, then again with buffers of those
        /// sizes.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "LookupAccountNameW")]
        public static extern bool LookupAccountName(string lpSystemName, string lpAccountName, IntPtr sid, ref uint cbSid,
            StringBuilder referencedDomainName, ref uint cchReferencedDomainName, out SID_NAME_USE peUse);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool InitializeAcl(IntPtr pAcl, uint nAclLength, uint dwAclRevision);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool AddAccessAllowedAce(IntPtr pAcl, uint dwAceRevision, ACCESS_MASK accessMask, IntPtr pSid);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool InitializeSecurityDescriptor(IntPtr pSecurityDescriptor, uint dwRevision);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool SetSecurityDescriptorDacl(IntPtr pSecurityDescriptor, bool bDaclPresent, IntPtr pDacl, bool bDaclDefaulted);
    }
}
