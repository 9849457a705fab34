/*
 * Reads and rewrites the system audit-event policy through the LSA policy API, either locally or
 * on the server named at construction. GetAuditPolicy and SetAuditPolicy both try to enable the
 * security privilege on the current process token first. They then open a policy handle with
 * OpenAuditPolicy, query the audit-events information and copy its unmanaged per-category options
 * into an int array. GetAuditPolicy turns that array into a dictionary keyed by position, while
 * SetAuditPolicy overlays the caller's values on it and writes the whole structure back. Both
 * release the policy handle and the LSA buffer in their finally blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using ALog.Domain.Common.Win32;

namespace ALog.Domain.LogTargets.Windows.Auditor
{
    public class AuditPolicyConfiguration
    {
        /// <summary>
        /// The same value is used for the privilege lookup in EnablePrivilege and for the policy
        /// open in OpenAuditPolicy, so both target one machine.
        /// </summary>
        private string ServerName { get; }

        public AuditPolicyConfiguration(string serverName)
        {
            ServerName = serverName;
        }

        /// <summary>
        /// Returns one entry per audit category the system reports, keyed by the category's array
        /// position cast to AuditPolicyKind. The dictionary comes back empty if the handle is zero.
        /// A failed query throws a Win32Exception tagged with the API name.
        /// </summary>
        public Dictionary<AuditPolicyKind, AuditPolicyAPI.AuditPolicyValue> GetAuditPolicy()
        {
            var dic = new Dictionary<AuditPolicyKind, AuditPolicyAPI.AuditPolicyValue>();
            var handle = IntPtr.Zero;
            var buffer = IntPtr.Zero;
            try
            {
                try
                {
                    // Only Win32Exception is swallowed here; any other failure while enabling the
                    // privilege still propagates and ends the read.
                    EnablePrivilege(AuditPolicyAPI.SE_SECURITY_NAME, true);
                }
                catch (Win32Exception)
                {
                    //リモートサーバーではSeSecurityPrivilege権限を得られない可能性がある
                }

                handle = OpenAuditPolicy();

                if (handle == IntPtr.Zero)
                {
                    return dic;
                }

                uint policyType = 2; // PolicyAuditEventsInformation
                // The LSA call returns an NTSTATUS, which is converted to a Win32 error code
                // before the exception is built.
                var retval = AuditPolicyAPI.LsaQueryInformationPolicy(handle, policyType, out buffer);
                if (retval != AuditPolicyAPI.ErrorSuccess)
                {
                    throw Win32Extensions.SetApiName(new Win32Exception((int)AuditPolicyAPI.LsaNtStatusToWinError(retval)), "LsaQueryInformationPolicy");
                }

                // buffer belongs to LSA and is freed with LsaFreeMemory in the finally block, so
                // the structure and its options array must be copied out before the try ends.
                var policyInfo = (AuditPolicyAPI.PolicyAuditEventsInfo) Marshal.PtrToStructure(buffer,
                    typeof(AuditPolicyAPI.PolicyAuditEventsInfo));
                // MaximumAuditEventCount sizes the array and bounds the loop, so the dictionary
                // holds exactly that many entries; with a count of 9 the keys are the kinds cast
                // from 0 through 8.
                var policy = new int[policyInfo.MaximumAuditEventCount];
                Marshal.Copy(policyInfo.EventAuditingOptions, policy, 0, policyInfo.MaximumAuditEventCount);

                for (int policyIndex = 0, size = policyInfo.MaximumAuditEventCount; policyIndex < size; policyIndex++)
                {
                    dic.Add((AuditPolicyKind)policyIndex, (AuditPolicyAPI.AuditPolicyValue)policy[policyIndex]);
                }
            }
            finally
            {
                if (handle != IntPtr.Zero)
                {
                    AuditPolicyAPI.LsaClose(handle);
                }

                AuditPolicyAPI.LsaFreeMemory(buffer);
            }

            return dic;
        }


        /// <summary>
        /// Performs a read-modify-write: only categories present in values change, and every other
        /// category is written back with the value just queried. Each key's integer value indexes
        /// the options array, so it must be below MaximumAuditEventCount; otherwise
        /// IndexOutOfRangeException is thrown before anything is written. Example: values holding
        /// only kind 2 → X sets policy[2] to X and leaves the rest as they were read.
        /// </summary>
        public void SetAuditPolicy(Dictionary<AuditPolicyKind, AuditPolicyAPI.AuditPolicyValue> values)
        {
            var handle = IntPtr.Zero;
            var buffer = IntPtr.Zero;
            try
            {
                // Unlike the read path, a failure to enable the privilege is not caught here and
                // stops the update before the policy is opened.
                EnablePrivilege(AuditPolicyAPI.SE_SECURITY_NAME, true);

                handle = OpenAuditPolicy();

                uint policyType = 2; // PolicyAuditEventsInformation
                var retval = AuditPolicyAPI.LsaQueryInformationPolicy(handle, policyType, out buffer);
                if (retval != AuditPolicyAPI.ErrorSuccess)
                {
                    throw Win32Extensions.SetApiName(new Win32Exception((int)AuditPolicyAPI.LsaNtStatusToWinError(retval)), "LsaQueryInformationPolicy");
                }

                //構造体へ変換
                var policyInfo = (AuditPolicyAPI.PolicyAuditEventsInfo)Marshal.PtrToStructure(buffer, typeof(AuditPolicyAPI.PolicyAuditEventsInfo));

                //enum(AuditPolicyValue)への変換に失敗するため、intとして保持する必要があり
                var policy = new int[policyInfo.MaximumAuditEventCount];

                //IntPtr(ポインタ)から値を取得
                Marshal.Copy(policyInfo.EventAuditingOptions, policy, 0, policyInfo.MaximumAuditEventCount);

                //値更新
                foreach (var item in values)
                {
                    // Keys are not checked against the array length; a later key with the same
                    // index cannot occur because dictionary keys are unique.
                    policy[(int)item.Key] = (int)item.Value;
                }

                //IntPtr(ポインタ)に値を設定
                Marshal.Copy(policy, 0, policyInfo.EventAuditingOptions, policyInfo.MaximumAuditEventCount);

                //構造体を更新
                Marshal.StructureToPtr(policyInfo, buffer, true);

                //更新した内容を設定
                retval = AuditPolicyAPI.LsaSetInformationPolicy(handle, policyType, buffer);
                // The exception names LsaSetInformationPolicy, so callers can tell a rejected
                // write apart from a failed read.
                if (retval != AuditPolicyAPI.ErrorSuccess)
                {
                    throw Win32Extensions.SetApiName(new Win32Exception((int)AuditPolicyAPI.LsaNtStatusToWinError(retval)), "LsaSetInformationPolicy");
                }
            }
            finally
            {
                if (handle != IntPtr.Zero)
                {
                    AuditPolicyAPI.LsaClose(handle);
                }

                AuditPolicyAPI.LsaFreeMemory(buffer);
            }
        }

        /// <summary>
        /// Adjusts one privilege on the current process token, enabling it when enable is true and
        /// clearing its attributes otherwise. The privilege's LUID is looked up on ServerName. The
        /// token handle is closed in the finally block whether or not the adjustment succeeded.
        /// </summary>
        private void EnablePrivilege(string privilege, bool enable)
        {
            var hToken = IntPtr.Zero;
            try
            {
                if (!AuditPolicyAPI.OpenProcessToken(AuditPolicyAPI.GetCurrentProcess(),
                    AuditPolicyAPI.TOKEN_ADJUST_PRIVILEGES | AuditPolicyAPI.TOKEN_QUERY, ref hToken))
                {
                    throw Win32Extensions.SetApiName(new Win32Exception(Marshal.GetLastWin32Error()), "OpenProcessToken");
                }

                var pluid = 0L;
                // When the lookup fails, the server and privilege names are added to the
                // exception's Data so the failing lookup can be identified.
                if (!AuditPolicyAPI.LookupPrivilegeValue(ServerName, privilege, ref pluid))
                {
                    var ex = Win32Extensions.SetApiName(new Win32Exception(Marshal.GetLastWin32Error()), "LookupPrivilegeValue");
                    ex.Data.Add("server", ServerName);
                    ex.Data.Add("privilege", privilege);
                    throw ex;
                }


                // Holds a single LUID with its attributes, matching a TOKEN_PRIVILEGES block whose
                // count is 1.
                var privileges = new AuditPolicyAPI.TokPriv1Luid();
                privileges.Count = 1;
                privileges.Luid = pluid;
                privileges.Attributes = (enable ? AuditPolicyAPI.SE_PRIVILEGE_ENABLED : 0);

                // AdjustTokenPrivileges can return true without assigning every requested
                // privilege and reports that through the last error. A true result with a nonzero
                // last error is therefore also treated as failure. The error is read right after
                // the call so that no other call can overwrite it.
                var adjusted = AuditPolicyAPI.AdjustTokenPrivileges(hToken, false, ref privileges, Marshal.SizeOf(privileges), IntPtr.Zero, IntPtr.Zero);
                var apiResult = Marshal.GetLastWin32Error();
                if (!adjusted || apiResult != 0)
                {
                    throw Win32Extensions.SetApiName(new Win32Exception(apiResult), "AdjustTokenPrivileges");
                }
            }
            finally
            {
                AuditPolicyAPI.CloseHandle(hToken);
            }
        }


        /// <summary>
        /// Opens an LSA policy handle on ServerName with a broad access mask that includes the
        /// view-audit and set-audit rights the callers use. A failed open throws a plain Exception
        /// whose text comes from ErrorMessage, so on failure this method throws instead of
        /// returning IntPtr.Zero.
        /// </summary>
        private IntPtr OpenAuditPolicy()
        {
            var handle = IntPtr.Zero;
            var sn = new AuditPolicyAPI.LsaUnicodeStringStruct(ServerName);

            var oa = new AuditPolicyAPI.LsaObjectAttributes();
            // LSA expects Length to be set to the structure size; all other fields stay zeroed.
            oa.Length = (uint) Marshal.SizeOf(typeof(AuditPolicyAPI.LsaObjectAttributes));

            AuditPolicyAPI.LSA_ACCESS_POLICY desiredAccess = AuditPolicyAPI.LSA_ACCESS_POLICY.POLICY_AUDIT_LOG_ADMIN |
                                                            AuditPolicyAPI.LSA_ACCESS_POLICY.POLICY_CREATE_ACCOUNT |
                                                            AuditPolicyAPI.LSA_ACCESS_POLICY.POLICY_CREATE_PRIVILEGE |
                                                            AuditPolicyAPI.LSA_ACCESS_POLICY.POLICY_CREATE_SECRET |
                                                            AuditPolicyAPI.LSA_ACCESS_POLICY.POLICY_GET_PRIVATE_INFORMATION |
                                                            AuditPolicyAPI.LSA_ACCESS_POLICY.POLICY_LOOKUP_NAMES |
                                                            AuditPolicyAPI.LSA_ACCESS_POLICY.POLICY_NOTIFICATION |
                                                            AuditPolicyAPI.LSA_ACCESS_POLICY.POLICY_SERVER_ADMIN |
                                                            AuditPolicyAPI.LSA_ACCESS_POLICY.POLICY_SET_AUDIT_REQUIREMENTS |
                                                            AuditPolicyAPI.LSA_ACCESS_POLICY.POLICY_SET_DEFAULT_QUOTA_LIMITS |
                                                            AuditPolicyAPI.LSA_ACCESS_POLICY.POLICY_TRUST_ADMIN |
                                                            AuditPolicyAPI.LSA_ACCESS_POLICY.POLICY_VIEW_AUDIT_INFORMATION |
                                                            AuditPolicyAPI.LSA_ACCESS_POLICY.POLICY_VIEW_LOCAL_INFORMATION;

            var retval = AuditPolicyAPI.LsaOpenPolicy(ref sn, ref oa, desiredAccess, out handle);
            if (retval != AuditPolicyAPI.ErrorSuccess)
            {
                throw new Exception(ErrorMessage.GetErrorMessage("LsaOpenPolicy", AuditPolicyAPI.LsaNtStatusToWinError(retval)));
            }

            return handle;
        }
    }
}
