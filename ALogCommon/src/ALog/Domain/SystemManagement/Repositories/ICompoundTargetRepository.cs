/*
 * Stores compound log target configurations. It finds them by a predicate over LogTargetConfig, in
 * name order, by ID or by task ID. It adds and updates whole configs and sets the manager name or
 * deletes by ID.
 */
using ALog.Domain.Common;
using ALog.Domain.LogTargets;
using System;
using System.Collections.Generic;

namespace ALog.Domain.SystemManagement.Repositories
{
    public interface ICompoundTargetRepository : IRepository
    {
        /// <summary>
        /// 指定の条件に合致する情報を取得します。
        /// </summary>
        /// <param name="query">対象源から必要となる情報を返却します。</param>
        /// <param name="getDerived">derived指定の有無を切り替えます。</param>
        /// <returns></returns>
        IEnumerable<CompoundLogTargetConfig> FindBy(Func<LogTargetConfig, bool> query, bool getDerived = false);
        IEnumerable<CompoundLogTargetConfig> FindAllOrderByName();
        CompoundLogTargetConfig FindByID(string id);
        CompoundLogTargetConfig FindByTaskID(string id);
        void AddCompoundTarget(CompoundLogTargetConfig conf);
        void UpdateCompoundTarget(CompoundLogTargetConfig conf);
        /// <summary>
        /// Takes just an ID and a manager name, unlike UpdateCompoundTarget, which takes a whole
        /// config.
        /// </summary>
        void UpdateManagerName(string id, string managerName);
        void DeleteCompoundTarget(string id);
    }
}
