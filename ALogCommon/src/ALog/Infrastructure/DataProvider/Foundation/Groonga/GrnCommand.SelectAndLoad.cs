/*
 * Runs select queries that write their results into another table, maps query results to entity
 * lists, and loads entities as JSON. The select-with-load path adds load_table, load_columns and
 * load_values to the caller's parameters and checks only the return code. Its WithFlush variant
 * flushes the target table even after a failure. The entity load paths serialise through
 * GroongaJsonWriter, hand the detached buffer to the JSON Load, and apply the same row-limit check
 * and request settings as the Arrow Load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALog.Domain.Common;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    ///     Groonga HHTP serivecと連結するパッケージです。
    /// </summary>
    public partial class GrnCommand
    {
        #region ExecuteSelectWithLoadOptions
        public void ExecuteSelectWithLoadOptions(Dictionary<string, string> param, string requestId, string loadTable = "", List<string> loadColumns = null, List<string> loadValues = null)
        {
            // An empty loadTable leaves any load_table already in param untouched.
            if (!string.IsNullOrEmpty(loadTable))
            {
                param["load_table"] = loadTable;
            }

            if (loadColumns != null)
            {
                // Each list is passed to ConcatWith with a comma separator, and the result is
                // stored in the caller's dictionary.
                param["load_columns"] = loadColumns.ConcatWith(",");
            }

            if (loadValues != null)
            {
                param["load_values"] = loadValues.ConcatWith(",");
            }

            var data = ConvertParam(param);

            // The reply body is not used; the method returns normally only when the return code is
            // 0.
            dynamic rtn = AccessServer("select", data, requestId, TIMEOUT_MILLISECONDS_FOR_LONG_QUERY);

            if (rtn[0][0] != 0)
            {
                throw new System.Exception(rtn[0][3]);
            }
        }

        public void ExecuteSelectWithLoadOptionsWithFlush(Dictionary<string, string> param, string requestId, string loadTable = "", List<string> loadColumns = null, List<string> loadValues = null)
        {
            try
            {
                this.ExecuteSelectWithLoadOptions(param, requestId, loadTable, loadColumns, loadValues);
            }
            finally
            {
                // When loadTable is empty, the target must already be present as
                // param["load_table"]. If it is not, this lookup throws inside finally, and that
                // exception replaces any exception from the select.
                string table = string.IsNullOrEmpty(loadTable) ? param["load_table"] : loadTable;
                this.SafeFlush(table, true);
            }
        }
        #endregion // ExecuteSelectWithLoadOptions


        #region ExecQuery
        public List<TEntity> ExecQuery<TEntity>(Dictionary<string, string> param) where TEntity : class, new()
        {
            // The query is executed by ExecuteGroongaDataReader, and its reader is converted to
            // TEntity instances by EditEntity.
            var dr = this.ExecuteGroongaDataReader(param);
            var rtn = this.EditEntity<TEntity>(dr);

            return rtn;
        }

        public List<TEntity> ExecQuery<TEntity>(Dictionary<string, string> param, string requestId) where TEntity : class, new()
        {
            var dr = this.ExecuteGroongaDataReader(param, requestId);
            var rtn = this.EditEntity<TEntity>(dr);

            return rtn;
        }

        public List<TEntity> ExecQueryDorillDown<TEntity>(Dictionary<string, string> param) where TEntity : class, new()
        {
            // The drill-down variants read through the logical-select reader and map with
            // EditDrillDownEntity.
            var dr = this.ExecuteLogicalSelectGroongaDataReader(param);
            var rtn = this.EditDrillDownEntity<TEntity>(dr);

            return rtn;
        }

        public List<TEntity> ExecQueryDorillDown<TEntity>(Dictionary<string, string> param, string requestId) where TEntity : class, new()
        {
            var dr = this.ExecuteLogicalSelectGroongaDataReader(param, requestId);
            var rtn = this.EditDrillDownEntity<TEntity>(dr);

            return rtn;
        }
        #endregion // ExecQuery


        #region Load
        /// <summary>
        ///     エンティティ型でLoad
        /// </summary>
        /// <param name="TEntity">エンティティ型</param>
        /// <param name="param">パラメータ</param>
        /// <param name="entity">ロードするエンティティ</param>
        /// <param name="tableRowsLimit">テーブルのレコード件数上限</param>
        public int Load<TEntity>(Dictionary<string, string> param, List<TEntity> entity, int tableRowsLimit = Define.Grn.TableRowsLimitDefault) where TEntity : class, new()
        {
            var writer = new GroongaJsonWriter();
            // Every entity is added to the writer before the buffer is detached, so the whole list
            // is held in memory before the request starts.
            entity.ForEach(data => writer.Add(data));

            return this.Load(param, writer.DetachBuffer(), tableRowsLimit);
        }

        /// <summary>
        ///     エンティティ型でLoadする。Load後にflushコマンドでハードディスクに書き込み。
        /// </summary>
        /// <param name="TEntity">エンティティ型</param>
        /// <param name="param">パラメータ</param>
        /// <param name="entity">ロードするエンティティ</param>
        /// <param name="tableRowsLimit">テーブルのレコード件数上限</param>
        public int LoadWithFlush<TEntity>(Dictionary<string, string> param, IReadOnlyList<TEntity> entity, int tableRowsLimit = Define.Grn.TableRowsLimitDefault) where TEntity : class, new()
        {
            var writer = new GroongaJsonWriter();

            foreach (var data in entity)
            {
                writer.Add(data);
            }

            // The flush is not in a finally block, so it happens only after a load that did not
            // throw, including the row-limit exception.
            var returnCode = this.Load(param, writer.DetachBuffer(), tableRowsLimit);
            var tableName = param["table"];
            // The table name is read after the load, so a dictionary without "table" would already
            // have failed inside Load.
            this.SafeFlush(tableName, true);

            return returnCode;
        }

        /// <summary>
        ///     Load
        /// </summary>
        /// <param name="param">パラメータ</param>
        /// <param name="jsonData">ロードするjson</param>
        /// <param name="tableRowsLimit">テーブルのレコード件数上限</param>
        public int Load(Dictionary<string, string> param, GrnJsonBuffer jsonData, int tableRowsLimit = Define.Grn.TableRowsLimitDefault)
        {
            #region テーブルのレコード件数上限チェック
            var regParam = new Dictionary<string, string>();
            regParam.Add("table", param["table"]);
            // Only the table name is passed, so the caller's filters do not narrow the count.
            var cnt = this.Count(regParam);

            if (tableRowsLimit <= cnt)
            {
                var exc = new GrnTableRowsLimitOverException("table rows count limit over");
                exc.Data.Add("table", param["table"]);

                throw exc;
            }
            #endregion

            param["request_id"] = GetRequestId();
            param[PARAMETER_NAME_OF_REQUEST_TIMEOUT] = TIMEOUT_SECONDS_FOR_LONG_QUERY.ToString();
            // No input_type is sent, so the server reads the JSON body built by
            // AccessServerPostData.
            param["lock_table"] = "yes";

            var data = ConvertParam(param);

            dynamic rtn = AccessServerPostData("load", data, jsonData, TIMEOUT_MILLISECONDS_FOR_LONG_QUERY);

            if (rtn[0][0] != 0)
            {
                throw new GrnCommandErrorException(string.Format("DBError={0}", rtn[0][3]));
            }

            // The body is the number of records loaded.
            return int.Parse(rtn[1].ToString());
        }
        #endregion
    }
}
