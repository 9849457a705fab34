/*
 * Applies Windows audit settings for a compound Windows log target by mapping its EventLogOutKinds
 * flags to audit policy. AddAudit, UpdateAudit and DeleteAudit are the entry points, and each one
 * ends in SetPolicyInner. SetPolicyInner uses the advanced per-subcategory API for agent
 * collection and the legacy per-category API for agentless collection. Both paths build a full
 * table in which every entry starts at None and only the entries selected by the given flags are
 * raised, so applying a narrower set of flags switches the rest off. AddAudit can also bring event
 * log settings to their recommended values first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;
using static ALog.Domain.Common.Win32.AuditPolicyAPI;
using ALog.Domain.Common.Wnet;
using ALog.Domain.LogTargets.Common.Auditor;
using ALog.Domain.SystemManagement.Models;

namespace ALog.Domain.LogTargets.Windows.Auditor
{
    public class WindowsLogTargetAuditor : ILogTargetAuditor, EventLogAuditorTrait
    {
        /// <summary>
        /// These are subcategory groups: SetPolicyAgent joins all six into the full set of
        /// subcategories it writes, and OutkindAuditSubCategoryMap combines them for each output
        /// kind.
        /// </summary>
        private static readonly AuditSubCategoryKind[] ObjectAccessAuditSubCategoryKinds = new AuditSubCategoryKind[]
        {
            AuditSubCategoryKind.ObjectAccessFileSystem,
            AuditSubCategoryKind.ObjectAccessHandle
        };

        private static readonly AuditSubCategoryKind[] LogonEventAuditSubCategoryKinds = new AuditSubCategoryKind[]
        {
            AuditSubCategoryKind.LogonAccountLockout,
            AuditSubCategoryKind.LogonLogoff,
            AuditSubCategoryKind.LogonLogon,
            AuditSubCategoryKind.LogonOthers
        };

        private static readonly AuditSubCategoryKind[] DetailedTrackingAuditSubCategoryKinds = new AuditSubCategoryKind[]
        {
            AuditSubCategoryKind.DetailedTrackingProcessCreation,
            AuditSubCategoryKind.DetailedTrackingProcessTermination
        };

        private static readonly AuditSubCategoryKind[] AccountLogonAuditSubCategoryKinds = new AuditSubCategoryKind[]
        {
            AuditSubCategoryKind.AccountLogonCredentialValidation,
            AuditSubCategoryKind.AccountLogonKerbCredentialValidation
        };

        private static readonly AuditSubCategoryKind[] AccountManagementAuditSubCategoryKinds = new AuditSubCategoryKind[]
        {
            AuditSubCategoryKind.AccountManagementComputerAccount,
            AuditSubCategoryKind.AccountManagementDistributionGroup,
            AuditSubCategoryKind.AccountManagementSecurityGroup,
            AuditSubCategoryKind.AccountManagementUserAccount
        };

        private static readonly AuditSubCategoryKind[] PolicyChangeAuditSubCategoryKinds = new AuditSubCategoryKind[]
        {
            AuditSubCategoryKind.PolicyChangeAuditPolicy,
            AuditSubCategoryKind.PolicyChangeAuthenticationPolicy,
            AuditSubCategoryKind.PolicyChangeAuthorizationPolicy
        };

        private IInternalLog logger;
        private CompoundWindowsLogTargetConfig config;

        /// <summary>
        /// Lists the subcategories each output kind turns on in agent mode. LogonLogoff and
        /// Security select the same groups, and every entry includes
        /// LogonEventAuditSubCategoryKinds, so any selected kind enables logon auditing.
        /// </summary>
        private readonly Dictionary<EventLogOutKinds, IEnumerable<AuditSubCategoryKind>> OutkindAuditSubCategoryMap = new Dictionary<EventLogOutKinds, IEnumerable<AuditSubCategoryKind>>()
        {
            { EventLogOutKinds.LogonLogoff, ObjectAccessAuditSubCategoryKinds.Concat(LogonEventAuditSubCategoryKinds) },
            { EventLogOutKinds.Authentication, LogonEventAuditSubCategoryKinds.Concat(AccountLogonAuditSubCategoryKinds) },
            { EventLogOutKinds.Security, ObjectAccessAuditSubCategoryKinds.Concat(LogonEventAuditSubCategoryKinds) },
            { EventLogOutKinds.Monitoring, AccountManagementAuditSubCategoryKinds.Concat(PolicyChangeAuditSubCategoryKinds).Concat(LogonEventAuditSubCategoryKinds) },
            { EventLogOutKinds.RemoteConnection, LogonEventAuditSubCategoryKinds.Concat(DetailedTrackingAuditSubCategoryKinds) }
        };

        /// <summary>
        /// Keeps the compound config and reads config.Server at call time, so later calls see
        /// changes made to that object.
        /// </summary>
        public WindowsLogTargetAuditor(CompoundWindowsLogTargetConfig config)
        {
            this.logger = InternalLog.GetLogger();
            this.config = config;
        }

        public void StartAudit()
        {
        }

        public void StopAudit()
        {
        }

        /// <summary>
        /// Runs up to two steps through a UseCaseBuilder: event log configuration when the compound
        /// config's UpdatesEventLogConfiguration is set, then audit policy when the server's
        /// AdjustsAuditPolicyToOutKinds is set. Each wrapped action is invoked right after it is
        /// created.
        /// </summary>
        public void AddAudit()
        {
            UseCaseBuilder builder = new UseCaseBuilder(AppTextIDHelper.ToText(AppTextID.AuditorName_Windows));

            if (this.config.UpdatesEventLogConfiguration)
            {
                Action updateEventLogSizeAndFilters = builder.CreateContinuableUseCase(
                    AppTextIDHelper.ToText(AppTextID.Check_Event_Log)
                    , () =>
                    {
                        UpdateEventLogConfigsToRecommended();
                    }
                    , false
                );
                updateEventLogSizeAndFilters();
            }

            if (this.config.Server.AdjustsAuditPolicyToOutKinds)
            {
                Action updateAuditPolicy = builder.CreateContinuableUseCase(
                    AppTextIDHelper.ToText(AppTextID.Check_Audit_Policy)
                    , () =>
                    {
                        UpdateAuditPolicy();
                    }
                    , false
                );
                updateAuditPolicy();
            }

            // Unless the builder reports AllGreen, the whole collected result is thrown as a
            // UseCaseResultException.
            UseCaseResult result = builder.ToUseCaseResult();

            if (result.Type != UseCaseResultType.AllGreen)
            {
                throw new UseCaseResultException(result);
            }
        }

        /// <summary>
        /// Applies the current OutKinds directly, without a UseCaseBuilder, so exceptions from the
        /// policy calls reach the caller as they are. Does nothing when
        /// AdjustsAuditPolicyToOutKinds is off.
        /// </summary>
        public void UpdateAudit()
        {
            if (this.config.Server.AdjustsAuditPolicyToOutKinds)
            {
                UpdateAuditPolicy();
            }
        }

        /// <summary>
        /// Resets audit policy whether or not AdjustsAuditPolicyToOutKinds is set, under the same
        /// step label that AddAudit uses.
        /// </summary>
        public void DeleteAudit()
        {
            UseCaseBuilder builder = new UseCaseBuilder(AppTextIDHelper.ToText(AppTextID.AuditorName_Windows));

            Action unsetAuditPolicy = builder.CreateContinuableUseCase(
                AppTextIDHelper.ToText(AppTextID.Check_Audit_Policy)
                , () =>
                {
                    UnsetAuditPolicy();
                }
                , false
            );
            unsetAuditPolicy();

            logger.Info(this.config.Server.Name + " audit delete done.");
        }

        /// <summary>
        /// Returns true when policy adjustment has just been switched on, or whenever OutKinds
        /// differ, even if adjustment is off in both configs. Switching adjustment off while
        /// OutKinds stay the same returns false. Example: prev off and current on with equal kinds
        /// gives true at the first test. A null prev or a prev of another config type throws
        /// ArgumentException.
        /// </summary>
        public bool NeedsToUpdateAudit(CompoundLogTargetConfig prev)
        {
            CompoundWindowsLogTargetConfig prevConfig = prev as CompoundWindowsLogTargetConfig;
            if (prevConfig == null) throw new ArgumentException("prev is not derived object.");

            if (!prevConfig.Server.AdjustsAuditPolicyToOutKinds
                && this.config.Server.AdjustsAuditPolicyToOutKinds)
            {
                return true;
            }
            else if (prevConfig.Server.OutKinds != this.config.Server.OutKinds)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Always throws NotSupportedException, so this target offers no audit check.
        /// </summary>
        public bool IsAuditSetAsExpected()
        {
            throw new NotSupportedException("Check audit is not supported at Windows.");
        }

        /// <summary>
        /// Applies the recommended configuration to each event log the server collects, one log at
        /// a time; an exception ends the loop at the failing log.
        /// </summary>
        private void UpdateEventLogConfigsToRecommended()
        {
            // set event log configs
            foreach (var ec in this.GetEventLogConfigsRecommended(this.config.Server.EnumerateEventLogNamesToCollect()))
            {
                this.UpdateEventLogConfig(ec);
            }
        }

        /// <summary>
        /// Sets the subcategories or categories selected by the configured OutKinds to Success, and
        /// sets every other one to None.
        /// </summary>
        private void UpdateAuditPolicy()
        {
            // set audit polices
            this.SetPolicyInner(
                this.config.Server.OutKinds,
                AuditPolicyValue.Success
            );
        }

        /// <summary>
        /// Passes every flag with None, so every entry that SetPolicyAgent or SetPolicyAgentless
        /// writes ends up None.
        /// </summary>
        private void UnsetAuditPolicy()
        {
            // revert all audit settings to default OFF
            this.SetPolicyInner(
                EventLogOutKinds.LogonLogoff |
                EventLogOutKinds.Authentication |
                EventLogOutKinds.Security |
                EventLogOutKinds.Monitoring |
                EventLogOutKinds.RemoteConnection,
                AuditPolicyValue.None
            );
        }

        /// <summary>
        /// Chooses the API by the server's CollectionType; any value other than Agent or Agentless
        /// throws ArgumentException before anything is written.
        /// </summary>
        private void SetPolicyInner(EventLogOutKinds outKinds, AuditPolicyValue policyValue)
        {
            switch (this.config.Server.CollectionType)
            {
                case CollectionType.Agent:
                    this.SetPolicyAgent(outKinds, policyValue);
                    break;
                case CollectionType.Agentless:
                    this.SetPolicyAgentless(outKinds, policyValue);
                    break;
                default:
                    throw new ArgumentException(@"Invalid CollectionType");
            }
        }

        /// <summary>
        /// Builds a 17-entry subcategory table (2 object access, 4 logon, 2 process tracking, 2
        /// account logon, 4 account management, 3 policy change) with every entry at None, then
        /// sets the entries mapped from outKinds to policyValue. Example: Authentication |
        /// RemoteConnection with Success turns 8 entries to Success (4 logon, 2 account logon, 2
        /// process tracking) and leaves the other 9 at None.
        /// </summary>
        private void SetPolicyAgent(EventLogOutKinds outKinds, AuditPolicyValue policyValue)
        {
            var setPolices = ObjectAccessAuditSubCategoryKinds
                .Concat(LogonEventAuditSubCategoryKinds)
                .Concat(DetailedTrackingAuditSubCategoryKinds)
                .Concat(AccountLogonAuditSubCategoryKinds)
                .Concat(AccountManagementAuditSubCategoryKinds)
                .Concat(PolicyChangeAuditSubCategoryKinds)
                .ToDictionary(c => c, c => AuditPolicyValue.None);

            // The map keys are single flags, so HasFlag picks every entry whose kind is in
            // outKinds; a subcategory reached through several kinds is simply assigned the same
            // value again.
            var enablePolicies = OutkindAuditSubCategoryMap
                .Where(o => outKinds.HasFlag(o.Key))
                .SelectMany(o => o.Value)
                .Distinct(p => p);

            foreach (var pol in enablePolicies)
            {
                setPolices[pol] = policyValue;
            }

            // build api's type sets in array
            var settings = setPolices
                .Select(c => AdvancedAuditPolicyConfiguration.GetPolicyInfo(c.Key, c.Value))
                .ToArray();

            // A network connection to ConnectName is opened with the server account before the
            // policy call writes the settings.
            var netconn = new NetConnection(
                config.Server.ConnectName,
                config.Server.AccountFullName,
                config.Server.AccountPassword,
                false
            );
            netconn.Connect();

            var policy = new AdvancedAuditPolicyConfiguration();
            policy.SetAuditSetSystemPolicy(settings);
            this.logger.Info("advanced audit policy settings were updated. [{0}] [{1}]", config.Server.ConnectName, setPolices.ConcatWith(", "));
        }

        /// <summary>
        /// Legacy path: six audit categories start at None, and each selected flag raises its
        /// categories to policyValue, following the mapping in the comment below. Every flag raises
        /// LogonEvents, and both Security and LogonLogoff raise ObjectAccess. Example: Monitoring
        /// alone sets AccountManage, PolicyChanged and LogonEvents, and leaves ObjectAccess,
        /// AccountLogon and ProcessTracking at None.
        /// </summary>
        private void SetPolicyAgentless(EventLogOutKinds outKinds, AuditPolicyValue policyValue)
        {
            var policy = new AuditPolicyConfiguration(
                PathUtil.GetUncServerName(config.Server.ConnectName)
            );

            var setPolices = (new[]
                {
                    AuditPolicyKind.LogonEvents,
                    AuditPolicyKind.ObjectAccess,
                    AuditPolicyKind.AccountLogon,
                    AuditPolicyKind.AccountManage,
                    AuditPolicyKind.PolicyChanged,
                    AuditPolicyKind.ProcessTracking
                })
                .ToDictionary(c => c, c => AuditPolicyValue.None);

            // * How to use Winevt Settings into LocalSecurityPolicy as far as we see microsoft docs.
            //
            // Object Access > File System / Handle Manipulation  → Audit Object Access
            // Logon/Logoff > All others   → Audit Logon
            // Logon/Logoff > Logon, Logoff
            // Logon/Logoff > Account Lockout  → { Audit Logon, Audit Account Logon }
            // Account Logon > Credential Validation, Kerberos Credential Validation   → Audit Account Logon Events
            // Account Management > User, Computer, Security Group, Distribution Group  → Audit Account Management
            // Account Management > Other Account Management Events  → Audit Policy Change
            // Detailed Tracking > Process Creation, Termination  → Audit Process Tracking
            // Policy Change > Audit Policy Change, Authorization Policy Change, Authentication Policy Change → Audit Policy Change
            if (outKinds.HasFlag(EventLogOutKinds.Security))
            {
                setPolices[AuditPolicyKind.ObjectAccess] = policyValue;
                setPolices[AuditPolicyKind.LogonEvents] = policyValue;
            }
            if (outKinds.HasFlag(EventLogOutKinds.Authentication))
            {
                setPolices[AuditPolicyKind.AccountLogon] = policyValue;
                setPolices[AuditPolicyKind.LogonEvents] = policyValue;
            }
            if (outKinds.HasFlag(EventLogOutKinds.Monitoring))
            {
                setPolices[AuditPolicyKind.AccountManage] = policyValue;
                setPolices[AuditPolicyKind.PolicyChanged] = policyValue;
                setPolices[AuditPolicyKind.LogonEvents] = policyValue;
            }
            if (outKinds.HasFlag(EventLogOutKinds.RemoteConnection))
            {
                setPolices[AuditPolicyKind.ProcessTracking] = policyValue;
                setPolices[AuditPolicyKind.LogonEvents] = policyValue;
            }
            if (outKinds.HasFlag(EventLogOutKinds.LogonLogoff))
            {
                setPolices[AuditPolicyKind.ObjectAccess] = policyValue;
                setPolices[AuditPolicyKind.LogonEvents] = policyValue;
            }

            // As in the agent path, the connection to ConnectName is opened before SetAuditPolicy
            // writes all six categories.
            var netconn = new NetConnection(
                config.Server.ConnectName,
                this.config.Server.AccountFullName,
                this.config.Server.AccountPassword,
                false
            );
            netconn.Connect();

            policy.SetAuditPolicy(setPolices);
            this.logger.Info("legacy audit policy settings were updated. [{0}] [{1}]", config.Server.ConnectName, setPolices.ConcatWith(", "));
        }

        public IEnumerable<string> EventLogNamesToConfigure
        {
            get
            {
                return this.config.Server.EnumerateEventLogNamesToConfigure();
            }
        }

        /// <summary>
        /// Returns the inner server config, not the compound config this auditor holds.
        /// </summary>
        public LogTargetConfig TargetConfig
        {
            get
            {
                return this.config.Server;
            }
        }
    }
}
