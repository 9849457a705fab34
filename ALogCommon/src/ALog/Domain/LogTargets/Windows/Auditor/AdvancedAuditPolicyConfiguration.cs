/*
 * Reads and changes the Windows advanced audit policy through the native Audit* functions wrapped
 * by AuditPolicyAPI. A static constructor builds two lookup tables that map AuditPolicyKind and
 * AuditSubCategoryKind values to objects supplying category and subcategory GUIDs. The instance
 * methods turn those kinds into GUIDs, copy them into unmanaged memory with ObjectToIntPtr, call
 * the native function, and copy the results back with IntPtrToObject. Each native call sits in
 * try/finally, so memory allocated here is released with FreeHGlobal and memory returned by the
 * system with AuditFree. Failures surface as Win32Exception built from the last Win32 error, and
 * writing policy first enables the security privilege on the process token.
 */
using ALog.Domain.Common.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ALog.Domain.LogTargets.Windows.Auditor
{
    /// <summary>
    /// Holds no instance state; instances exist only to reach the helper methods. The lookup tables
    /// are static and shared by every instance and by the subcategory classes that resolve their
    /// ParentGuid through AuditCategoriesTypes.
    /// </summary>
    public class AdvancedAuditPolicyConfiguration
    {
        /// <summary>
        /// Maps each top-level kind to the object supplying its category GUID. The System and Logon
        /// subcategory classes read this table on every ParentGuid access, so removing an entry
        /// makes ParentGuid of its children throw KeyNotFoundException.
        /// </summary>
        public static Dictionary<AuditPolicyKind, iAuditCategoryType> AuditCategoriesTypes;
        /// <summary>
        /// Maps each subcategory kind to the object supplying its own GUID and its parent's.
        /// GetPolicyInfo and GetAuditQuerySystemPolicy index it directly, so a kind with no entry
        /// throws KeyNotFoundException there.
        /// </summary>
        public static Dictionary<AuditSubCategoryKind, iAuditCategoryType> AuditSubCategoriesTypes;
        /// <summary>
        /// Runs once, before the first use of the class. Dictionary.Add throws on a repeated key,
        /// so registering a kind twice would make the type initializer fail, and every later access
        /// to the class would throw TypeInitializationException. Subcategory objects read
        /// AuditCategoriesTypes only when ParentGuid is accessed, not when constructed, so the two
        /// tables can be filled in either order.
        /// </summary>
        static AdvancedAuditPolicyConfiguration()
        {
            //CATEGORIAS DO SISTEMA DE AUDITORIAS AVANÇADAS
            AuditCategoriesTypes = new Dictionary<AuditPolicyKind, iAuditCategoryType>();
            AuditSubCategoriesTypes = new Dictionary<AuditSubCategoryKind, iAuditCategoryType>();
            AuditCategoriesTypes.Add(AuditPolicyKind.SystemEvents, new SystemEvents());
            AuditCategoriesTypes.Add(AuditPolicyKind.LogonEvents, new LogonEvents());
            AuditCategoriesTypes.Add(AuditPolicyKind.ObjectAccess, new ObjectAccessEvents());
            AuditCategoriesTypes.Add(AuditPolicyKind.PrivilegeUsed, new PrivilegeUseEvents());
            AuditCategoriesTypes.Add(AuditPolicyKind.ProcessTracking, new DetailedTrackingEvents());
            AuditCategoriesTypes.Add(AuditPolicyKind.PolicyChanged, new PolicyChangeEvents());
            AuditCategoriesTypes.Add(AuditPolicyKind.AccountManage, new AccountManagementEvents());
            AuditCategoriesTypes.Add(AuditPolicyKind.AccountLogon, new AccountLogonEvents());
            AuditCategoriesTypes.Add(AuditPolicyKind.DirectoryServiceAccess, new DirectoryServiceAccessEvents());

            //SUBCATEGORIAS DO SISTEMA DE AUDITORIAS AVANÇADAS
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.SystemSecurityStateChange, new SystemSecurityStateChange());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.SystemSecuritySubsystemExtension, new SystemSecuritySubsystemExtension());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.SystemIntegrity, new SystemIntegrity());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.SystemIPSecDriverEvents, new SystemIPSecDriverEvents());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.SystemOthers, new SystemOthers());

            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.LogonLogon, new LogonLogon());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.LogonLogoff, new LogonLogoff());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.LogonAccountLockout, new LogonAccountLockout());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.LogonIPSecMainMode, new LogonIPSecMainMode());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.LogonIPSecQuickMode, new LogonIPSecQuickMode());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.LogonIPSecUserMode, new LogonIPSecUserMode());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.LogonSpecialLogon, new LogonSpecialLogon());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.LogonOthers, new LogonOthers());

            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.ObjectAccessFileSystem, new ObjectAccessFileSystem());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.ObjectAccessRegistry, new ObjectAccessRegistry());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.ObjectAccessKernel, new ObjectAccessKernel());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.ObjectAccessSam, new ObjectAccessSam());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.ObjectAccessCertificationServices, new ObjectAccessCertificationServices());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.ObjectAccessApplicationGenerated, new ObjectAccessApplicationGenerated());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.ObjectAccessHandle, new ObjectAccessHandle());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.ObjectAccessShare, new ObjectAccessShare());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.ObjectAccessFirewallPacketDrops, new ObjectAccessFirewallPacketDrops());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.ObjectAccessFirewallConnection, new ObjectAccessFirewallConnection());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.ObjectAccessOther, new ObjectAccessOther());

            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.PrivilegeUseSensitive, new PrivilegeUseSensitive());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.PrivilegeUseNonSensitive, new PrivilegeUseNonSensitive());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.PrivilegeUseOthers, new PrivilegeUseOthers());

            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.DetailedTrackingProcessCreation, new DetailedTrackingProcessCreation());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.DetailedTrackingProcessTermination, new DetailedTrackingProcessTermination());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.DetailedTrackingDpapiActivity, new DetailedTrackingDpapiActivity());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.DetailedTrackingRpcCall, new DetailedTrackingRpcCall());

            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.PolicyChangeAuditPolicy, new PolicyChangeAuditPolicy());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.PolicyChangeAuthenticationPolicy, new PolicyChangeAuthenticationPolicy());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.PolicyChangeAuthorizationPolicy, new PolicyChangeAuthorizationPolicy());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.PolicyChangeMpsscvRulePolicy, new PolicyChangeMpsscvRulePolicy());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.PolicyChangeWfpIPSecPolicy, new PolicyChangeWfpIPSecPolicy());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.PolicyChangeOthers, new PolicyChangeOthers());

            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.AccountManagementUserAccount, new AccountManagementUserAccount());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.AccountManagementComputerAccount, new AccountManagementComputerAccount());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.AccountManagementSecurityGroup, new AccountManagementSecurityGroup());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.AccountManagementDistributionGroup, new AccountManagementDistributionGroup());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.AccountManagementApplicationGroup, new AccountManagementApplicationGroup());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.AccountManagementOthers, new AccountManagementOthers());

            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.DSAccessDSAccess, new DSAccessDSAccess());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.DsAccessAdAuditChanges, new DsAccessAdAuditChanges());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.DsReplication, new DsReplication());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.DsDetailedReplication, new DsDetailedReplication());

            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.AccountLogonCredentialValidation, new AccountLogonCredentialValidation());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.AccountLogonKerberos, new AccountLogonKerberos());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.AccountLogonOthers, new AccountLogonOthers());

            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.AccountLogonKerbCredentialValidation, new AccountLogonKerbCredentialValidation());

            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.LogonNPS, new LogonNPS());

            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.DetailedFileShare, new DetailedFileShare());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.RemovableStorage, new RemovableStorage());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.CentralAccessPolicyStaging, new CentralAccessPolicyStaging());
            AuditSubCategoriesTypes.Add(AuditSubCategoryKind.LogonClaims, new LogonClaims());
        }

        /// <summary>
        /// Get Audit Policy informations
        /// </summary>
        /// <param name="subCategory"></param>
        /// <param name="policyValue"></param>
        /// <returns></returns>
        public static AuditPolicyAPI.AuditPolicyInformation GetPolicyInfo(AuditSubCategoryKind subCategory, AuditPolicyAPI.AuditPolicyValue policyValue)
        {
            // Only the lookup table is consulted; nothing is read from or written to Windows. The
            // result pairs the subcategory's parent category GUID and its own GUID with the given
            // value, ready to go in an array to SetAuditSetSystemPolicy. Example: LogonLogoff
            // yields the LogonEvents category GUID as AuditCategoryGuid.
            return new AuditPolicyAPI.AuditPolicyInformation()
            {
                AuditCategoryGuid = AuditSubCategoriesTypes[subCategory].ParentGuid,
                AuditSubCategoryGuid = AuditSubCategoriesTypes[subCategory].Guid,
                AuditingInformation = policyValue
            };
        }

        /// <summary>
        /// Get all available audit categories.
        /// The collection contains the category IDs (GUIDs) for all the available categories. 
        /// Each category defines a group of audit subcategories, which are the base units for conducting audits.
        /// </summary>
        /// <returns>Collection of audit categories.</returns>
        public List<System.Guid> GetAuditEnumerateCategories()
        {
            List<System.Guid> returnCategories = null;
            IntPtr pAuditCategories = IntPtr.Zero;
            try
            {
                int categoriesCount;
                // On success the system returns a buffer of categoriesCount contiguous GUIDs. They
                // are copied into a managed list before the finally block releases the buffer, so
                // the returned list holds its own values.
                if (AuditPolicyAPI.AuditEnumerateCategories(out pAuditCategories, out categoriesCount))
                {
                    returnCategories = IntPtrToObject<System.Guid>(pAuditCategories, categoriesCount).ToList();
                }
                else
                {
                    // Throw new exception with last windows error message.
                    throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("AuditEnumerateCategories");
                }
            }
            finally
            {
                // The buffer was allocated by the native call, so it is released with AuditFree
                // rather than FreeHGlobal, on both the success and the throwing path.
                AuditPolicyAPI.AuditFree(pAuditCategories);
            }
            return returnCategories;
        }

        public string GetAuditLookupCategoryName(System.Guid id)
        {
            string returnCategory = null;
            IntPtr pAuditCategorie = IntPtr.Zero;
            IntPtr pCategoryName = IntPtr.Zero;
            try
            {
                // The native lookup takes a pointer, so the GUID is copied into a 16-byte block
                // from AllocHGlobal. That block is owned here and freed with FreeHGlobal, while
                // the returned name buffer is freed with AuditFree.
                pAuditCategorie = ObjectToIntPtr(id);
                if (AuditPolicyAPI.AuditLookupCategoryName(pAuditCategorie, out pCategoryName))
                {
                    // The name is read as a null-terminated ANSI string.
                    returnCategory = Marshal.PtrToStringAnsi(pCategoryName);
                }
                else
                {
                    // Throw new exception with last windows error message.
                    throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("AuditLookupCategoryName");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pAuditCategorie);
                AuditPolicyAPI.AuditFree(pCategoryName);
            }
            return returnCategory;
        }

        /// <summary>
        /// A null id asks for every subcategory: no GUID block is allocated, a zero pointer is
        /// passed and the flag argument becomes true. With an id, only that category's
        /// subcategories are requested and the flag is false.
        /// </summary>
        public List<System.Guid> GetAuditEnumerateSubCategories(System.Guid? id)
        {
            List<System.Guid> returnCategories = null;
            IntPtr pAuditCategories = IntPtr.Zero;
            IntPtr auditCategory = IntPtr.Zero;
            try
            {
                if (id != null)
                {
                    auditCategory = ObjectToIntPtr(id.Value);
                }
                ulong categoriesCount;
                if (AuditPolicyAPI.AuditEnumerateSubCategories(auditCategory, id == null, out pAuditCategories, out categoriesCount))
                {
                    // The native count is an unsigned 64-bit value and is narrowed to int for the
                    // reader loop.
                    returnCategories = IntPtrToObject<System.Guid>(pAuditCategories, (int)categoriesCount).ToList();
                }
                else
                {
                    // Throw new exception with last windows error message.
                    throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("AuditEnumerateSubCategories");
                }
            }
            finally
            {
                // auditCategory is still IntPtr.Zero when id was null, and FreeHGlobal does
                // nothing for a zero pointer.
                Marshal.FreeHGlobal(auditCategory);
                AuditPolicyAPI.AuditFree(pAuditCategories);
            }
            return returnCategories;
        }

        public string GetAuditLookupSubCategoryName(System.Guid id)
        {
            string returnSubCategory = null;
            IntPtr pAuditSubCategories = IntPtr.Zero;
            IntPtr pSubCategoryName = IntPtr.Zero;
            try
            {
                pAuditSubCategories = ObjectToIntPtr(id);
                if (AuditPolicyAPI.AuditLookupSubCategoryName(pAuditSubCategories, out pSubCategoryName))
                {
                    returnSubCategory = Marshal.PtrToStringAnsi(pSubCategoryName);
                }
                else
                {
                    // Throw new exception with last windows error message.
                    throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("AuditLookupSubCategoryName");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pAuditSubCategories);
                AuditPolicyAPI.AuditFree(pSubCategoryName);
            }
            return returnSubCategory;
        }

        /// <summary>
        /// Each requested kind is turned into its subcategory GUID through AuditSubCategoriesTypes,
        /// and one AuditPolicyInformation record is read back per GUID.
        /// </summary>
        public List<AuditPolicyAPI.AuditPolicyInformation> GetAuditQuerySystemPolicy(params AuditSubCategoryKind[] subCategoryKind)
        {
            List<AuditPolicyAPI.AuditPolicyInformation> returnAuditPolicies = null;
            IntPtr pAuditSubCategories = IntPtr.Zero;
            IntPtr pAuditPolicies = IntPtr.Zero;

            uint subCategoriesCount;
            try
            {
                subCategoriesCount = (uint)subCategoryKind.Length;
                // The GUID array is built before ObjectToIntPtr runs. An unregistered kind
                // therefore throws KeyNotFoundException before any unmanaged memory is allocated,
                // and the finally block frees nothing of ours. Example: two kinds give two 16-byte
                // GUIDs packed into a 32-byte block.
                pAuditSubCategories = ObjectToIntPtr(subCategoryKind.Select(subCategory => AuditSubCategoriesTypes[subCategory].Guid).ToArray());
                if (AuditPolicyAPI.AuditQuerySystemPolicy(pAuditSubCategories, subCategoriesCount, out pAuditPolicies))
                {
                    // The number of records read back is the input count, not a count returned by
                    // the system.
                    returnAuditPolicies = IntPtrToObject<AuditPolicyAPI.AuditPolicyInformation>(pAuditPolicies, (int)subCategoriesCount).ToList();
                }
                else
                {
                    // Throw new exception with last windows error message.
                    throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("AuditQuerySystemPolicy");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pAuditSubCategories);
                AuditPolicyAPI.AuditFree(pAuditPolicies);
            }
            return returnAuditPolicies;
        }

        /// <summary>
        /// Set Audit Policy informations
        /// </summary>
        /// <param name="auditPolicies"></param>
        public void SetAuditSetSystemPolicy(AuditPolicyAPI.AuditPolicyInformation[] auditPolicies)
        {
            try
            {
                // A null array fails here with NullReferenceException, which the general catch
                // below replaces with a Win32Exception.
                uint subCategoriesCount = (uint)auditPolicies.Length;
                // The security privilege must be enabled on the process token before the write.
                // EnablePrivilege throws if it cannot be enabled, and the privilege stays enabled
                // after this method returns, since nothing here turns it off.
                EnablePrivilege(AuditPolicyAPI.SE_SECURITY_NAME, true);
                if (!AuditPolicyAPI.AuditSetSystemPolicy(auditPolicies, subCategoriesCount))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("AuditSetSystemPolicy");
                }
            }
            catch (Win32Exception)
            {
                // Errors already raised as Win32Exception, including those from EnablePrivilege,
                // pass through unchanged.
                throw;
            }
            catch (Exception)
            {
                // Any other exception is replaced, not wrapped. The original is dropped, and the
                // new Win32Exception carries whatever the last Win32 error code is at that moment.
                throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("AuditSetSystemPolicy");
            }
        }

        /// <summary>
        /// Converts an object to an IntPtr.
        /// </summary>
        /// <typeparam name="T">Object type.</typeparam>
        /// <param name="val">Value to convert.</param>
        /// <returns>IntPtr with the Object.</returns>
        private IntPtr ObjectToIntPtr<T>(params T[] val)
        {
            // The caller owns the returned block and must release it with Marshal.FreeHGlobal.
            // Elements are laid out back to back at a stride of Marshal.SizeOf(T). One Guid fills
            // a single 16-byte block; three fill 48 bytes, with writes at offsets 0, 16 and 32.
            uint count = (uint)val.Length;
            int objsize = Marshal.SizeOf(typeof(T));
            IntPtr pAuditSubCategories = Marshal.AllocHGlobal(objsize * (int)count);
            IntPtr itr = pAuditSubCategories;
            for (uint i = 0; i < count; i++)
            {
                // fDeleteOld is false because the block comes fresh from AllocHGlobal and holds no
                // earlier structure to clean up.
                Marshal.StructureToPtr(val[i], itr, false);
                itr = new IntPtr(itr.ToInt64() + objsize);
            }
            return pAuditSubCategories;
        }

        /// <summary>
        /// Converts an IntPtr to a List of objects.
        /// </summary>
        /// <typeparam name="T">Type of the list objects.</typeparam>
        /// <param name="bufPtr">Pointer to the unmanaged buffer.</param>
        /// <param name="entriesread">Number of objects in the Handle.</param>
        /// <returns>List of objects in the Handle.</returns>
        private IEnumerable<T> IntPtrToObject<T>(IntPtr bufPtr, int entriesread)
        {
            // This handle to pointer was allocated by unmanaged code and must be used carefully.
            // To read structures from this pointer use Marshal.PtrToStructure method and
            // move to next structure in memory using Marshal.SizeOf method.
            // This is the preferred and easiest way to read data from
            // unmanaged pointers but it is quite slow.
            List<T> returnValues = new List<T>();
            IntPtr iter = bufPtr;
            // Reads entriesread records at a stride of Marshal.SizeOf(T), matching
            // ObjectToIntPtr's layout. With zero entries the pointer is never dereferenced and an
            // empty list is returned. The caller keeps ownership of bufPtr and frees it after this
            // returns.
            int structSize = Marshal.SizeOf(typeof(T));
            for (int i = 0; i < entriesread; i++)
            {
                T val = (T)Marshal.PtrToStructure(iter, typeof(T));
                returnValues.Add(val);
                iter = iter + structSize;
            }
            return returnValues;
        }

        private void EnablePrivilege(string privilege, bool enable)
        {
            IntPtr tokenHandle = IntPtr.Zero;
            try
            {
                // Adjusts one privilege on the current process's own token. Changing it requires
                // opening the token with TOKEN_ADJUST_PRIVILEGES.
                IntPtr processHandle = AuditPolicyAPI.GetCurrentProcess();
                if (!AuditPolicyAPI.OpenProcessToken(processHandle, AuditPolicyAPI.TOKEN_QUERY | AuditPolicyAPI.TOKEN_ADJUST_PRIVILEGES, ref tokenHandle))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("OpenProcessToken");
                }
                long luid = 0;
                AuditPolicyAPI.TokPriv1Luid tp;
                // TokPriv1Luid carries a single LUID and attributes pair, so Count is 1.
                tp.Count = 1;
                // A null system name looks the privilege up on the local computer.
                // AdjustTokenPrivileges needs the LUID, not the name.
                if (!AuditPolicyAPI.LookupPrivilegeValue(null, privilege, ref luid))
                {
                    Win32Exception e = new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("LookupPrivilegeValue");
                    e.Data.Add("privilege", privilege);
                    throw e;
                }
                tp.Luid = luid;
                tp.Attributes = enable ? AuditPolicyAPI.SE_PRIVILEGE_ENABLED : AuditPolicyAPI.SE_PRIVILEGE_DISABLED;
                // DisableAllPrivileges is false, so only the listed privilege changes, and no
                // previous state is requested back.
                bool retVal = AuditPolicyAPI.AdjustTokenPrivileges(tokenHandle, false, ref tp, Marshal.SizeOf(tp), IntPtr.Zero, IntPtr.Zero);
                // The last error is read right after the call because AdjustTokenPrivileges can
                // return true yet report through the last error that the privilege was not
                // assigned, for example when the token does not hold it. Checking both values
                // catches that case.
                int lastError = Marshal.GetLastWin32Error();
                if (!retVal || lastError != AuditPolicyAPI.ERROR_SUCCESS)
                {
                    throw new Win32Exception(lastError).SetApiName("AdjustTokenPrivileges");
                }
            }
            finally
            {
                // Closes the token handle on every path, including after a throw.
                AuditPolicyAPI.CloseHandle(tokenHandle);
            }
        }
    }
}
