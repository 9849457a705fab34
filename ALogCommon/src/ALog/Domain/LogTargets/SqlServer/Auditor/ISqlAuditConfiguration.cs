/*
 * Declares the contract for setting up, tearing down and collecting SQL Server audits: Create,
 * Delete with an optional force flag, and Get with a collection ratio. It also defines the
 * permit/deny kind used when building audit filters.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Data.SqlClient;
using Ionic.Zip;
using NLog;
using System.Security.Principal;


namespace ALog.Domain.LogTargets.SqlServer.Auditor
{
    /// <summary>
    /// SQL_Server 監査設定インターフェース
    /// </summary>
    public interface ISqlAuditConfiguration
    {
        /// <summary>
        /// 監査設定作成
        /// </summary>
        void Create();

        void Delete(bool isForce = false);
        List<SqlCollectedFile> Get(double ratio);
    }

    public enum SqlTraceFilterType : int
    {
        /// <summary>Permit</summary>
        Permit = 0,
        /// <summary>Deny</summary>
        Deny = 1,
    };
}
