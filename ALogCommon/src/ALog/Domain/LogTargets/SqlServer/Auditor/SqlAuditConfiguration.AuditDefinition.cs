/*
 * Maps the configured output kinds to SQL Server audit action group names, which
 * CreateSqlServerAuditSpecification turns into one ADD clause each. Logon contributes both the
 * successful and failed login groups, logoff contributes the logout group, and the four
 * data-access kinds contribute the schema object access group. Admin contributes ten change
 * groups.
 */
using System.Collections.Generic;
using ALog.Domain.Common;

namespace ALog.Domain.LogTargets.SqlServer.Auditor
{
    public partial class SqlAuditConfiguration
    {
        /// <summary>
        /// 収集する操作の種類から、サーバー監査の仕様に追加する監査アクショングループを決める
        /// </summary>
        private List<string> GetAuditDefinition()
        {
            var outKinds = sqlConfig.OutKinds;
            var actions = new List<string>();

            if (outKinds.HasFlag(SqlOutKinds.DBLogon))
            {
                actions.Add("SUCCESSFUL_LOGIN_GROUP");
                actions.Add("FAILED_LOGIN_GROUP");
            }
            if (outKinds.HasFlag(SqlOutKinds.DBLogoff))
            {
                actions.Add("LOGOUT_GROUP");
            }
            // The four data-access kinds are checked together through the multi-argument HasFlag
            // overload, and at most one access group is added for them.
            if (outKinds.HasFlag(SqlOutKinds.DBSelect, SqlOutKinds.DBInsert, SqlOutKinds.DBUpdate, SqlOutKinds.DBDelete))
            {
                actions.Add("SCHEMA_OBJECT_ACCESS_GROUP");
            }
            if (outKinds.HasFlag(SqlOutKinds.DBAdmin))
            {
                actions.AddRange(new[]
                {
                    "SERVER_OBJECT_CHANGE_GROUP",
                    "SERVER_PRINCIPAL_CHANGE_GROUP",
                    "SERVER_ROLE_MEMBER_CHANGE_GROUP",
                    "SERVER_PERMISSION_CHANGE_GROUP",
                    "DATABASE_CHANGE_GROUP",
                    "DATABASE_OBJECT_CHANGE_GROUP",
                    "DATABASE_PRINCIPAL_CHANGE_GROUP",
                    "DATABASE_ROLE_MEMBER_CHANGE_GROUP",
                    "SCHEMA_OBJECT_CHANGE_GROUP",
                    "AUDIT_CHANGE_GROUP",
                });
            }

            // The list is empty when none of the kinds checked here are set; its order is the
            // order of the ADD clauses in the generated specification.
            return actions;
        }
    }
}
