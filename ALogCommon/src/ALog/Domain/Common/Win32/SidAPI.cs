/*
 * Converts between account names and SIDs on a given server, or on the local machine when
 * serverName is null. Both directions use the two-call pattern of the lookup functions: the first
 * call only reports buffer sizes, and the second call fills buffers of those sizes. A failing
 * second call throws a Win32Exception tagged with the API name.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;

namespace ALog.Domain.Common.Win32
{
    /// <summary>
    /// アカウント名と SID の変換 (LookupAccountName / LookupAccountSid)。serverName が null ならローカル。
    /// </summary>
    public static class SidAPI
    {
        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "LookupAccountSidW")]
        private static extern bool LookupAccountSid(string lpSystemName, byte[] sid, StringBuilder name, ref uint cchName,
            StringBuilder referencedDomainName, ref uint cchReferencedDomainName, out SecurityAPI.SID_NAME_USE peUse);

        public static SecurityIdentifier ConvertAccountNameToSid(string serverName, string accountName)
        {
            // The first call passes no buffers, so it is expected to fail. Its return value is
            // ignored, and only the size outputs are used.
            uint sidSize = 0, domainSize = 0;
            SecurityAPI.SID_NAME_USE use;
            SecurityAPI.LookupAccountName(serverName, accountName, IntPtr.Zero, ref sidSize, null, ref domainSize, out use);

            // Math.Max keeps the allocation at least one byte when the first call reports zero,
            // for example for an unknown account. The second call then fails and its error is
            // thrown.
            var sid = Marshal.AllocHGlobal((int)Math.Max(sidSize, 1));
            try
            {
                // One extra character of room beyond the reported domain length.
                var domain = new StringBuilder((int)domainSize + 1);
                if (!SecurityAPI.LookupAccountName(serverName, accountName, sid, ref sidSize, domain, ref domainSize, out use))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("LookupAccountName");
                }
                // The SecurityIdentifier is built before the finally block frees the unmanaged SID
                // buffer.
                return new SecurityIdentifier(sid);
            }
            finally
            {
                Marshal.FreeHGlobal(sid);
            }
        }

        public static string ConvertSidToAccountName(string serverName, string sidString)
        {
            // Parses the SDDL form, such as "S-1-5-32-544", into the binary form that
            // LookupAccountSid takes.
            var sid = new SecurityIdentifier(sidString);
            var binary = new byte[sid.BinaryLength];
            sid.GetBinaryForm(binary, 0);

            uint nameSize = 0, domainSize = 0;
            SecurityAPI.SID_NAME_USE use;
            // Size probe with null buffers. The result is ignored, and only nameSize and
            // domainSize are kept.
            LookupAccountSid(serverName, binary, null, ref nameSize, null, ref domainSize, out use);

            var name = new StringBuilder((int)nameSize + 1);
            var domain = new StringBuilder((int)domainSize + 1);
            if (!LookupAccountSid(serverName, binary, name, ref nameSize, domain, ref domainSize, out use))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("LookupAccountSid");
            }
            // For example, domain "BUILTIN" and name "Administrators" give
            // "BUILTIN\Administrators". An empty domain returns the bare name.
            return domain.Length == 0 ? name.ToString() : domain + "\\" + name;
        }
    }
}
