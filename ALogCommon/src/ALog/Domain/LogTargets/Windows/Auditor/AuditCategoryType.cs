using System;

namespace ALog.Domain.LogTargets.Windows.Auditor
{
    public class LogonNPS : iAuditCategoryType
    {
        private const string AUDIT_LOGON_NPS = "0cce9243-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.LogonEvents].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_LOGON_NPS);
            }
        }

        #endregion
    }

    public class LogonClaims : iAuditCategoryType
    {
        private const string AUDIT_LOGON_CLAIMS = "0cce9247-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.LogonEvents].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_LOGON_CLAIMS);
            }
        }

        #endregion
    }
    

    public class ObjectAccessFileSystem : iAuditCategoryType
    {
        private const string AUDIT_OBJECTACCESS_FILESYSTEM = "0cce921d-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ObjectAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_OBJECTACCESS_FILESYSTEM);
            }
        }
        #endregion
    }

    public class ObjectAccessRegistry : iAuditCategoryType
    {
        private const string AUDIT_OBJECTACCESS_REGISTRY = "0cce921e-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ObjectAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_OBJECTACCESS_REGISTRY);
            }
        }

        #endregion
    }

    public class ObjectAccessKernel : iAuditCategoryType
    {
        private const string AUDIT_OBJECTACCESS_KERNEL = "0cce921f-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ObjectAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_OBJECTACCESS_KERNEL);
            }
        }

        #endregion
    }

    public class ObjectAccessSam : iAuditCategoryType
    {
        private const string AUDIT_OBJECTACCESS_SAM = "0cce9220-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ObjectAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_OBJECTACCESS_SAM);
            }
        }

        #endregion
    }

    public class ObjectAccessCertificationServices : iAuditCategoryType
    {
        private const string AUDIT_OBJECTACCESS_CERTIFICATIONSERVICES = "0cce9221-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ObjectAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_OBJECTACCESS_CERTIFICATIONSERVICES);
            }
        }

        #endregion
    }

    public class ObjectAccessApplicationGenerated : iAuditCategoryType
    {
        private const string AUDIT_OBJECTACCESS_APPLICATIONGENERATED = "0cce9222-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ObjectAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_OBJECTACCESS_APPLICATIONGENERATED);
            }
        }

        #endregion
    }

    public class ObjectAccessHandle : iAuditCategoryType
    {
        private const string AUDIT_OBJECTACCESS_HANDLE = "0cce9223-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ObjectAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_OBJECTACCESS_HANDLE);
            }
        }

        #endregion
    }

    public class ObjectAccessShare : iAuditCategoryType
    {
        private const string AUDIT_OBJECTACCESS_SHARE = "0cce9224-69ae-11d9-bed3-505054503030";
     
        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ObjectAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_OBJECTACCESS_SHARE);
            }
        }

        #endregion
    }

    public class ObjectAccessFirewallPacketDrops : iAuditCategoryType
    {
        private const string AUDIT_OBJECTACCESS_FIREWALLPACKETDROPS = "0cce9225-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ObjectAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_OBJECTACCESS_FIREWALLPACKETDROPS);
            }
        }

        #endregion
    }

    public class ObjectAccessFirewallConnection : iAuditCategoryType
    {
        private const string AUDIT_OBJECTACCESS_FIREWALLCONNECTION = "0cce9226-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ObjectAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_OBJECTACCESS_FIREWALLCONNECTION);
            }
        }

        #endregion
    }

    public class ObjectAccessOther : iAuditCategoryType
    {
        private const string AUDIT_OBJECTACCESS_OTHER = "0cce9227-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ObjectAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_OBJECTACCESS_OTHER);
            }
        }

        #endregion
    }

    public class DetailedFileShare : iAuditCategoryType
    {
        private const string AUDIT_DETAILED_FILE_SHARE = "0cce9244-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ObjectAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_DETAILED_FILE_SHARE);
            }
        }

        #endregion
    }

    public class RemovableStorage : iAuditCategoryType
    {
        private const string AUDIT_REMOVABLE_STORAGE = "0cce9245-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ObjectAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_REMOVABLE_STORAGE);
            }
        }

        #endregion
    }

    public class CentralAccessPolicyStaging : iAuditCategoryType
    {
        private const string AUDIT_CENTRAL_ACCESS_POLICY_STAGING = "0cce9246-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ObjectAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_CENTRAL_ACCESS_POLICY_STAGING);
            }
        }

        #endregion
    }

    public class PrivilegeUseSensitive: iAuditCategoryType
    {
        private const string AUDIT_PRIVILEGEUSE_SENSITIVE = "0cce9228-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.PrivilegeUsed].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_PRIVILEGEUSE_SENSITIVE);
            }
        }

        #endregion
    }

    public class PrivilegeUseNonSensitive : iAuditCategoryType
    {
        private const string AUDIT_PRIVILEGEUSE_NONSENSITIVE = "0cce9229-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.PrivilegeUsed].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_PRIVILEGEUSE_NONSENSITIVE);
            }
        }

        #endregion
    }

    public class PrivilegeUseOthers : iAuditCategoryType
    {
        private const string AUDIT_PRIVILEGEUSE_OTHERS = "0cce922a-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.PrivilegeUsed].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_PRIVILEGEUSE_OTHERS);
            }
        }

        #endregion
    }

    public class DetailedTrackingProcessCreation : iAuditCategoryType
    {
        private const string AUDIT_DETAILEDTRACKING_PROCESSCREATION = "0cce922b-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ProcessTracking].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_DETAILEDTRACKING_PROCESSCREATION);
            }
        }

        #endregion
    }

    public class DetailedTrackingProcessTermination : iAuditCategoryType
    {
        private const string AUDIT_DETAILEDTRACKING_PROCESSTERMINATION = "0cce922c-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ProcessTracking].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_DETAILEDTRACKING_PROCESSTERMINATION);
            }
        }

        #endregion
    }

    public class DetailedTrackingDpapiActivity : iAuditCategoryType
    {
        private const string AUDIT_DETAILEDTRACKING_DPAPIACTIVITY = "0cce922d-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ProcessTracking].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_DETAILEDTRACKING_DPAPIACTIVITY);
            }
        }

        #endregion
    }

    public class DetailedTrackingRpcCall : iAuditCategoryType
    {
        private const string AUDIT_DETAILEDTRACKING_RPCCALL = "0cce922e-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.ProcessTracking].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_DETAILEDTRACKING_RPCCALL);
            }
        }

        #endregion
    }

    public class PolicyChangeAuditPolicy : iAuditCategoryType
    {
        private const string AUDIT_POLICYCHANGE_AUDITPOLICY = "0cce922f-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.PolicyChanged].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_POLICYCHANGE_AUDITPOLICY);
            }
        }

        #endregion
    }

    public class PolicyChangeAuthenticationPolicy : iAuditCategoryType
    {
        private const string AUDIT_POLICYCHANGE_AUTHENTICATIONPOLICY = "0cce9230-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.PolicyChanged].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_POLICYCHANGE_AUTHENTICATIONPOLICY);
            }
        }

        #endregion
    }

    public class PolicyChangeAuthorizationPolicy : iAuditCategoryType
    {
        private const string AUDIT_POLICYCHANGE_AUTHORIZATIONPOLICY = "0cce9231-69ae-11d9-bed3-505054503030";
        
        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.PolicyChanged].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_POLICYCHANGE_AUTHORIZATIONPOLICY);
            }
        }

        #endregion
    }

    public class PolicyChangeMpsscvRulePolicy : iAuditCategoryType
    {
        private const string AUDIT_POLICYCHANGE_MPSSCVRULEPOLICY = "0cce9232-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.PolicyChanged].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_POLICYCHANGE_MPSSCVRULEPOLICY);
            }
        }

        #endregion
    }

    public class PolicyChangeWfpIPSecPolicy : iAuditCategoryType
    {
        private const string AUDIT_POLICYCHANGE_WFPIPSECPOLICY = "0cce9233-69ae-11d9-bed3-505054503030";
        
        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.PolicyChanged].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_POLICYCHANGE_WFPIPSECPOLICY);
            }
        }

        #endregion
    }

    public class PolicyChangeOthers : iAuditCategoryType
    {
        private const string AUDIT_POLICYCHANGE_OTHERS = "0cce9234-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.PolicyChanged].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_POLICYCHANGE_OTHERS);
            }
        }

        #endregion
    }

    public class AccountManagementUserAccount : iAuditCategoryType
    {
        private const string AUDIT_ACCOUNTMANAGEMENT_USERACCOUNT = "0cce9235-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.AccountManage].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_ACCOUNTMANAGEMENT_USERACCOUNT);
            }
        }

        #endregion
    }

    public class AccountManagementComputerAccount : iAuditCategoryType
    {
        private const string AUDIT_ACCOUNTMANAGEMENT_COMPUTERACCOUNT = "0cce9236-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.AccountManage].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_ACCOUNTMANAGEMENT_COMPUTERACCOUNT);
            }
        }

        #endregion
    }

    public class AccountManagementSecurityGroup : iAuditCategoryType
    {
        private const string Audit_ACCOUNTMANAGEMENT_SECURITYGROUP = "0cce9237-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.AccountManage].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(Audit_ACCOUNTMANAGEMENT_SECURITYGROUP);
            }
        }

        #endregion
    }

    public class AccountManagementDistributionGroup : iAuditCategoryType
    {
        private const string AUDIT_ACCOUNTMANAGEMENT_DISTRIBUTIONGROUP = "0cce9238-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.AccountManage].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_ACCOUNTMANAGEMENT_DISTRIBUTIONGROUP);
            }
        }

        #endregion
    }

    public class AccountManagementApplicationGroup : iAuditCategoryType
    {
        private const string AUDIT_ACCOUNTMANAGEMENT_APPLICATIONGROUP = "0cce9239-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.AccountManage].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_ACCOUNTMANAGEMENT_APPLICATIONGROUP);
            }
        }

        #endregion
    }

    public class AccountManagementOthers : iAuditCategoryType
    {
        private const string AUDIT_ACCOUNTMANAGEMENT_OTHERS = "0cce923a-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.AccountManage].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_ACCOUNTMANAGEMENT_OTHERS);
            }
        }

        #endregion
    }

    public class DSAccessDSAccess : iAuditCategoryType
    {
        private const string AUDIT_DS_ACCESS = "0cce923b-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.DirectoryServiceAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_DS_ACCESS);
            }
        }

        #endregion
    }

    public class DsAccessAdAuditChanges : iAuditCategoryType
    {
        private const string AUDIT_DSACCESS_ADAUDITCHANGES = "0cce923c-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.DirectoryServiceAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_DSACCESS_ADAUDITCHANGES);
            }
        }

        #endregion
    }

    public class DsReplication : iAuditCategoryType
    {
        private const string AUDIT_DS_REPLICATION = "0cce923d-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.DirectoryServiceAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_DS_REPLICATION);
            }
        }

        #endregion
    }

    public class DsDetailedReplication : iAuditCategoryType
    {
        private const string AUDIT_DS_DETAILEDREPLICATION = "0cce923e-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.DirectoryServiceAccess].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_DS_DETAILEDREPLICATION);
            }
        }

        #endregion
    }

    public class AccountLogonCredentialValidation : iAuditCategoryType
    {
        private const string AUDIT_ACCOUNTLOGON_CREDENTIALVALIDATION = "0cce923f-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.AccountLogon].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_ACCOUNTLOGON_CREDENTIALVALIDATION);
            }

        }

        #endregion
    }

    public class AccountLogonKerberos : iAuditCategoryType
    {
        private const string AUDIT_ACCOUNTLOGON_KERBEROS = "0cce9240-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.AccountLogon].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_ACCOUNTLOGON_KERBEROS);
            }

        }

        #endregion
    }

    public class AccountLogonOthers: iAuditCategoryType
    {
        private const string AUDIT_ACCOUNTLOGON_OTHERS = "0cce9241-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.AccountLogon].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_ACCOUNTLOGON_OTHERS);
            }

        }

        #endregion
    }

    public class AccountLogonKerbCredentialValidation : iAuditCategoryType
    {
        private const string AUDIT_ACCOUNTLOGON_KERBCREDENTIALVALIDATION = "0cce9242-69ae-11d9-bed3-505054503030";

        #region Properties

        /// <summary>
        /// GUID of the related parent AuditPolicyKind, if it is a subAuditCategory.
        /// This property is thread-safe.
        /// </summary>
        public Guid ParentGuid
        {
            get
            {
                return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.AccountLogon].Guid;
            }
        }

        /// <summary>
        /// GUID of the category.
        /// This property is thread-safe.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_ACCOUNTLOGON_KERBCREDENTIALVALIDATION);
            }

        }

        #endregion
    }
}
