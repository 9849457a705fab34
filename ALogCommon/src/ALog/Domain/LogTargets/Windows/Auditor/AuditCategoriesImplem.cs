/*
 * Defines one small class per advanced-audit category or subcategory, each exposing a fixed GUID
 * and its parent's GUID through iAuditCategoryType. AdvancedAuditPolicyConfiguration registers
 * instances of these classes in its static lookup tables and reads them when building policy
 * records and query buffers. Top-level categories report Guid.Empty as their parent. Subcategories
 * look up their parent on each access in AdvancedAuditPolicyConfiguration.AuditCategoriesTypes, so
 * the two classes depend on each other. Every Guid getter parses its constant string anew, so a
 * malformed constant would throw FormatException on each access rather than once at startup.
 */
using System;

namespace ALog.Domain.LogTargets.Windows.Auditor
{
    /// <summary>
    /// Registered under AuditPolicyKind.SystemEvents. Its Guid is the parent reported by the System
    /// subcategory classes further down.
    /// </summary>
    public class SystemEvents : iAuditCategoryType
    {
        private const string AUDIT_SYSTEM = "69979848-797a-11d9-bed3-505054503030";//[033] Auditar alterações do sistema

        public Guid ParentGuid
        {
            // Guid.Empty marks a top-level category with no parent. GetPolicyInfo reads only
            // subcategory entries, so this value never reaches an AuditPolicyInformation through
            // it.
            get { return Guid.Empty; }
        }

        public Guid Guid
        {
            get
            {
                // A new Guid is parsed from the constant on every read. Guid is a value type, so
                // repeated reads still compare equal.
                return new Guid(AUDIT_SYSTEM);
            }
        }
    }

    /// <summary>
    /// Registered under AuditPolicyKind.LogonEvents. The Logon subcategory classes below report its
    /// Guid as their ParentGuid.
    /// </summary>
    public class LogonEvents : iAuditCategoryType
    {
        private const string AUDIT_LOGON = "69979849-797a-11d9-bed3-505054503030";//[034] Auditar eventos de logon

        public Guid ParentGuid
        {
            get { return Guid.Empty; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_LOGON);
            }
        }
    }

    /// <summary>
    /// Registered under AuditPolicyKind.ObjectAccess, a key name that differs from the class name.
    /// </summary>
    public class ObjectAccessEvents : iAuditCategoryType
    {
        private const string AUDIT_OBJECTACCESS = "6997984a-797a-11d9-bed3-505054503030";//[035] Auditar acesso a objetos

        public Guid ParentGuid
        {
            get { return Guid.Empty; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_OBJECTACCESS);
            }
        }
    }

    /// <summary>
    /// Registered under AuditPolicyKind.PrivilegeUsed.
    /// </summary>
    public class PrivilegeUseEvents : iAuditCategoryType
    {
        private const string AUDIT_PRIVILEGEUSE = "6997984b-797a-11d9-bed3-505054503030";//[036]Auditar uso de privilégio

        public Guid ParentGuid
        {
            get { return Guid.Empty; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_PRIVILEGEUSE);
            }
        }
    }

    /// <summary>
    /// Registered under AuditPolicyKind.ProcessTracking, so lookups for this category use that key
    /// rather than a DetailedTracking one.
    /// </summary>
    public class DetailedTrackingEvents : iAuditCategoryType
    {
        private const string AUDIT_DETAILEDTRACKING = "6997984c-797a-11d9-bed3-505054503030";//[037] Auditar rastreamento detalhado

        public Guid ParentGuid
        {
            get { return Guid.Empty; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_DETAILEDTRACKING);
            }
        }
    }

    /// <summary>
    /// Registered under AuditPolicyKind.PolicyChanged.
    /// </summary>
    public class PolicyChangeEvents : iAuditCategoryType
    {
        private const string AUDIT_POLICYCHANGE = "6997984d-797a-11d9-bed3-505054503030";//[038] Auditar alterações de política

        public Guid ParentGuid
        {
            get { return Guid.Empty; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_POLICYCHANGE);
            }
        }
    }

    /// <summary>
    /// Registered under AuditPolicyKind.AccountManage.
    /// </summary>
    public class AccountManagementEvents : iAuditCategoryType
    {
        private const string AUDIT_ACCOUNTMANAGEMENT = "6997984e-797a-11d9-bed3-505054503030";//[039] Auditar gerenciamento de contas

        public Guid ParentGuid
        {
            get { return Guid.Empty; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_ACCOUNTMANAGEMENT);
            }
        }
    }

    /// <summary>
    /// Registered under AuditPolicyKind.AccountLogon, and like the other categories returns
    /// Guid.Empty as its parent.
    /// </summary>
    public class AccountLogonEvents : iAuditCategoryType
    {
        private const string AUDIT_ACCOUNTLOGON = "69979850-797a-11d9-bed3-505054503030";//[040] Auditar eventos de logon da conta

        public Guid ParentGuid
        {
            get { return Guid.Empty; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_ACCOUNTLOGON);
            }
        }
    }

    /// <summary>
    /// Registered under AuditPolicyKind.DirectoryServiceAccess.
    /// </summary>
    public class DirectoryServiceAccessEvents : iAuditCategoryType
    {
        private const string AUDIT_DIRECTORYSERVICEACCESS = "6997984f-797a-11d9-bed3-505054503030";//[041] Auditar acesso ao serviço de diretório

        public Guid ParentGuid
        {
            get { return Guid.Empty; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_DIRECTORYSERVICEACCESS);
            }
        }
    }

    /// <summary>
    /// First of the subcategories. Its ParentGuid is not stored; it is looked up under SystemEvents
    /// in AdvancedAuditPolicyConfiguration.AuditCategoriesTypes on each read, which also runs that
    /// class's static constructor if it has not run yet.
    /// </summary>
    public class SystemSecurityStateChange : iAuditCategoryType
    {
        private const string AUDIT_SYSTEM_SECURITYSTATECHANGE = "0cce9210-69ae-11d9-bed3-505054503030";

        public Guid ParentGuid
        {
            // Throws KeyNotFoundException if SystemEvents is not registered. GetPolicyInfo copies
            // this value into AuditCategoryGuid.
            get { return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.SystemEvents].Guid; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_SYSTEM_SECURITYSTATECHANGE);
            }
        }
    }

    /// <summary>
    /// Registered under AuditSubCategoryKind.SystemSecuritySubsystemExtension; its parent resolves
    /// through the SystemEvents key.
    /// </summary>
    public class SystemSecuritySubsystemExtension : iAuditCategoryType
    {
        private const string AUDIT_SYSTEM_SECURITYSUBSYSTEMEXTENSION = "0cce9211-69ae-11d9-bed3-505054503030";

        public Guid ParentGuid
        {
            get { return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.SystemEvents].Guid; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_SYSTEM_SECURITYSUBSYSTEMEXTENSION);
            }
        }
    }

    /// <summary>
    /// Registered under AuditSubCategoryKind.SystemIntegrity; its parent resolves through the
    /// SystemEvents key.
    /// </summary>
    public class SystemIntegrity : iAuditCategoryType
    {
        private const string AUDIT_SYSTEM_INTEGRITY = "0cce9212-69ae-11d9-bed3-505054503030";

        public Guid ParentGuid
        {
            get { return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.SystemEvents].Guid; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_SYSTEM_INTEGRITY);
            }
        }
    }

    /// <summary>
    /// Registered under AuditSubCategoryKind.SystemIPSecDriverEvents; its parent resolves through
    /// the SystemEvents key.
    /// </summary>
    public class SystemIPSecDriverEvents : iAuditCategoryType
    {
        private const string AUDIT_SYSTEM_IPSECDRIVEREVENTS = "0cce9213-69ae-11d9-bed3-505054503030";

        public Guid ParentGuid
        {
            get { return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.SystemEvents].Guid; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_SYSTEM_IPSECDRIVEREVENTS);
            }
        }
    }

    /// <summary>
    /// Registered under AuditSubCategoryKind.SystemOthers and is the last subcategory whose parent
    /// is SystemEvents.
    /// </summary>
    public class SystemOthers : iAuditCategoryType
    {
        private const string AUDIT_SYSTEM_OTHERS = "0cce9214-69ae-11d9-bed3-505054503030";

        public Guid ParentGuid
        {
            get { return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.SystemEvents].Guid; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_SYSTEM_OTHERS);
            }
        }
    }

    /// <summary>
    /// First Logon subcategory; its parent resolves through the LogonEvents key.
    /// GetPolicyInfo(AuditSubCategoryKind.LogonLogon, value) therefore yields LogonEvents' Guid as
    /// AuditCategoryGuid and this class's Guid as AuditSubCategoryGuid.
    /// </summary>
    public class LogonLogon : iAuditCategoryType
    {
        private const string AUDIT_LOGON_LOGON = "0cce9215-69ae-11d9-bed3-505054503030";

        public Guid ParentGuid
        {
            get { return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.LogonEvents].Guid; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_LOGON_LOGON);
            }
        }
    }

    /// <summary>
    /// Registered under AuditSubCategoryKind.LogonLogoff; its parent resolves through the
    /// LogonEvents key.
    /// </summary>
    public class LogonLogoff : iAuditCategoryType
    {
        private const string AUDIT_LOGON_LOGOFF = "0cce9216-69ae-11d9-bed3-505054503030";

        public Guid ParentGuid
        {
            get { return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.LogonEvents].Guid; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_LOGON_LOGOFF);
            }
        }
    }

    /// <summary>
    /// Registered under AuditSubCategoryKind.LogonAccountLockout; its parent resolves through the
    /// LogonEvents key.
    /// </summary>
    public class LogonAccountLockout : iAuditCategoryType
    {
        private const string AUDIT_LOGON_ACCOUNTLOCKOUT = "0cce9217-69ae-11d9-bed3-505054503030";

        public Guid ParentGuid
        {
            get { return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.LogonEvents].Guid; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_LOGON_ACCOUNTLOCKOUT);
            }
        }
    }

    /// <summary>
    /// Registered under AuditSubCategoryKind.LogonIPSecMainMode; its parent resolves through the
    /// LogonEvents key.
    /// </summary>
    public class LogonIPSecMainMode : iAuditCategoryType
    {
        private const string AUDIT_LOGON_IPSECMAINMODE = "0cce9218-69ae-11d9-bed3-505054503030";

        public Guid ParentGuid
        {
            get { return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.LogonEvents].Guid; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_LOGON_IPSECMAINMODE);
            }
        }
    }

    /// <summary>
    /// Registered under AuditSubCategoryKind.LogonIPSecQuickMode; its parent resolves through the
    /// LogonEvents key.
    /// </summary>
    public class LogonIPSecQuickMode : iAuditCategoryType
    {
        private const string AUDIT_LOGON_IPSECQUICKMODE = "0cce9219-69ae-11d9-bed3-505054503030";

        public Guid ParentGuid
        {
            get { return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.LogonEvents].Guid; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_LOGON_IPSECQUICKMODE);
            }
        }
    }

    /// <summary>
    /// Registered under AuditSubCategoryKind.LogonIPSecUserMode; its parent resolves through the
    /// LogonEvents key.
    /// </summary>
    public class LogonIPSecUserMode : iAuditCategoryType
    {
        private const string AUDIT_LOGON_IPSECUSERMODE = "0cce921a-69ae-11d9-bed3-505054503030";

        public Guid ParentGuid
        {
            get { return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.LogonEvents].Guid; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_LOGON_IPSECUSERMODE);
            }
        }
    }

    /// <summary>
    /// Registered under AuditSubCategoryKind.LogonSpecialLogon; its parent resolves through the
    /// LogonEvents key.
    /// </summary>
    public class LogonSpecialLogon : iAuditCategoryType
    {
        private const string AUDIT_LOGON_SPECIALLOGON = "0cce921b-69ae-11d9-bed3-505054503030";

        public Guid ParentGuid
        {
            get { return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.LogonEvents].Guid; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_LOGON_SPECIALLOGON);
            }
        }
    }

    /// <summary>
    /// Registered under AuditSubCategoryKind.LogonOthers; like the other Logon subcategories, its
    /// ParentGuid throws KeyNotFoundException if LogonEvents is missing from AuditCategoriesTypes.
    /// </summary>
    public class LogonOthers : iAuditCategoryType
    {
        private const string AUDIT_LOGON_OTHERS = "0cce921c-69ae-11d9-bed3-505054503030";

        public Guid ParentGuid
        {
            get { return AdvancedAuditPolicyConfiguration.AuditCategoriesTypes[AuditPolicyKind.LogonEvents].Guid; }
        }

        public Guid Guid
        {
            get
            {
                return new Guid(AUDIT_LOGON_OTHERS);
            }
        }
    }
}
