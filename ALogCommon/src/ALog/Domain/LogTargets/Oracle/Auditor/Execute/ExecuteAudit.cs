/*
 * Applies and removes Oracle audit settings for one target by running generated SQL over DbSupprt
 * connections. Create and Delete open this instance's connection and return false if Validate
 * reports a missing privilege. Otherwise Create calls DoSqlSetOfCreate and Delete calls
 * DoSqlSetOfDelete; both first wait for all removal tasks, and Create then waits for all setting
 * tasks. Each task builds a fresh ExecuteAudit on the shared mParam, so it connects, commits or
 * rolls back, and disconnects on its own DbSupprt, while per-schema query maps are built on the
 * calling thread. ExecuteAuditQuery runs every batch: it tolerates a listed set of ORA codes,
 * stops at any other error and logs each failed statement.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using ALog.Domain.Common;
using ALog.Domain.Common.Data.Oracle;
using ALog.Domain.LogTargets.Oracle.Auditor.Utils;
using ALog.Domain.LogTargets.Oracle.Auditor.Common;
using ALog.Domain.LogTargets.Oracle.Auditor.Query;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Execute
{
    public class ExecuteAudit
    {
        /// <summary>
        /// Shared with every task-local ExecuteAudit the tasks create, so values written on it
        /// before the tasks start (filtered user and schema lists, DBID, GUID) are the ones those
        /// instances see.
        /// </summary>
        private OracleAuditorParam mParam = null;
        /// <summary>
        /// Connection used by Create, Delete and the query building done on the calling thread; the
        /// parallel tasks never touch it, because each one builds its own instance.
        /// </summary>
        private DbSupprt mDbs = null;
        private Validate mValidate = null;
        private QueryGenerator mQueryGenerator = null;
        private QueryConstructor mQueryConstructor = null;

        /// <summary>
        /// mDbs must be built first because Validate, QueryGenerator and QueryConstructor all take
        /// it, and QueryConstructor also takes the generator, so these statements must keep this
        /// order.
        /// </summary>
        public ExecuteAudit(OracleAuditorParam param)
        {
            // パラメータを設定
            mParam = param;

            // インスタンス作成
            mDbs = new DbSupprt(mParam, mParam.mLogger);
            mValidate = new Validate(mDbs, mParam.TraceOutType);
            mQueryGenerator = new QueryGenerator(param, mDbs);
            mQueryConstructor = new QueryConstructor(param, mDbs, mQueryGenerator);
        }

        /// <summary>
        /// 監査開始
        /// </summary>
        /// <returns>trueは成功</returns>
        public bool Create()
        {
            // 監査開始ログを出力
            mParam.mLogger.Info("Audit create start. [" + mParam.ServerName + "\\" +
                mParam.InstanceName + (string.IsNullOrEmpty(mParam.DbName) ? "" : "\\" + mParam.DbName) + "]");

            // Create returns false only when a privilege is missing; every other failure is logged
            // as ACV_E_4001 and rethrown, and the finally disconnects in every case, including the
            // early return.
            try
            {
                // DB接続
                mDbs.connect();

                // ORACLE権限の事前チェック
                {
                    string lack_priv;
                    // lack_priv is filled by CheckPrivs and passed into the ACV_E_4006 message.
                    if (!mValidate.CheckPrivs(mParam.OracleUser, out lack_priv))
                    {
                        // 異常終了
                        mParam.mLogger.LogMessage(MessageID.ACV_E_4006, lack_priv);
                        // The finally block still disconnects after this early return.
                        return false;
                    }
                }

                // 対象パラメータがDBNAMEの場合、入力値が適正かチェックおよびDBIDとGUIDを取得。（DBNAMEを指定し、対象がOracle12cAOの場合）
                if (mParam.IsCDB)
                {
                    // Runs only for a CDB target and before any task starts, so DBID and GUID are
                    // already on the shared mParam when the task-local instances read it.
                    DbContainerSt.GetDBID_GUID_fromCDB(mDbs, mParam.DbName, out mParam.DBID, out mParam.GUID);
                }

                // 前回設定解除
                // 共通監査設定
                // Statement監査設定
                // オブジェクト監査設定
                // 権限監査設定
                DoSqlSetOfCreate();
            }
            catch (Exception e)
            {
                // 異常終了ログを出力
                mParam.mLogger.LogMessage(MessageID.ACV_E_4001, e);

                // A bare throw keeps the original stack trace; an AggregateException raised by a
                // task Wait also arrives here.
                throw;  // 呼び出し元に移譲する
            }
            finally
            {
                // DB切断
                mDbs.disconnect();
            }

            // Reached whenever no exception escaped; a task that rolled back and logged ACV_E_4007
            // does not throw, so Create still returns true.
            return true;
        }

        /// <summary>
        /// 監査設定解除
        /// </summary>
        /// <returns>trueは成功</returns>
        public bool Delete()
        {
            // 監査開始ログを出力
            mParam.mLogger.Info("Audit delete start. [" + mParam.ServerName + "\\" +
                mParam.InstanceName + (string.IsNullOrEmpty(mParam.DbName) ? "" : "\\" + mParam.DbName) + "]");

            // Same connect, privilege check and error handling as Create, but only removal runs,
            // followed for a non-PDB target by the extra statements below.
            try
            {
                // DB接続
                mDbs.connect();

                // ORACLE権限の事前チェック
                {
                    string lack_priv;
                    if (!mValidate.CheckPrivs(mParam.OracleUser, out lack_priv))
                    {
                        // 異常終了
                        mParam.mLogger.LogMessage(MessageID.ACV_E_4006, lack_priv);
                        return false;
                    }
                }

                // Runs the parallel removal and the sys.aud$ cleanup before the statements below,
                // which use this instance's connection.
                DoSqlSetOfDelete();

                // With PdbName empty, three further statements from QueryGeneratorSt are run; when
                // a PDB name is set they are skipped.
                if (string.IsNullOrEmpty(mParam.PdbName))
                {
                    // 監査抑止
                    List<string> doQueries = new List<string>()
                    {
                        QueryGeneratorSt.CreateAuditQuerySystemAudit("none"),
                        QueryGeneratorSt.CreateAuditQuerySysDbaKansa("FALSE"),
                        QueryGeneratorSt.CreateAuditQueryResetAuditFileDest()
                    };

                    // Runs on this instance's connection; any failed statements are listed in the
                    // log by ExecuteAuditQuery.
                    ExecuteAuditQuery(doQueries);
                }

                mParam.mLogger.Info("NoAudit setting successful.");
            }
            catch (Exception e)
            {
                // 異常終了ログを出力
                mParam.mLogger.LogMessage(MessageID.ACV_E_4001, e);

                throw;  // 呼び出し元に移譲する
            }
            finally
            {
                // DB切断
                mDbs.disconnect();
            }

            // As in Create, a rolled-back task or a failed sys.aud$ deletion logs ACV_E_4007
            // without throwing, so this still returns true.
            return true;
        }

        /// <summary>
        /// スキーマのリストを作成する
        /// </summary>
        /// <returns>スキーマのリスト</returns>
        public List<string> CreateSchmaList()
        {
            // 入力がなければ全量
            if (mParam.schemaFilter.FilterValue.Count < 1) return mQueryConstructor.GetSchemaList();

            // リストを除外の場合
            if (mParam.schemaFilter.FilterType == OracleTraceFilterType.Deny)
                return Util.DenyList(mQueryConstructor.GetSchemaList(), mParam.schemaFilter.FilterValue);
            // リストを対象の場合
            return mParam.schemaFilter.FilterValue;
        }

        /// <summary>
        /// リストを作成する
        /// </summary>
        /// <returns>ユーザのリスト</returns>
        public List<string> CreateUserList()
        {
            // リストを対象の場合
            if (mParam.userFilter.FilterType != OracleTraceFilterType.Deny)
                return mParam.userFilter.FilterValue;

            // 入力がなければそのまま
            if (mParam.userFilter.FilterValue.Count < 1) return mParam.userFilter.FilterValue;

            // リストを除外の場合
            return Util.DenyList(mQueryConstructor.GetSchemaList(), mParam.userFilter.FilterValue);

        }

        /// <summary>
        /// クエリを生成する
        /// </summary>
        public void GetNewSqlSet(List<string> auditQueries)
        {
            // 共通監査設定SQL
            auditQueries.AddRange(mQueryConstructor.CreateAudit());

            // Statement監査
            auditQueries.AddRange(mQueryConstructor.CreateAuditBun());

            // 権限監査
            auditQueries.AddRange(mQueryConstructor.CreateAuditKengen());

            // オブジェクト監査
            if (mParam.Manual == ManualAuditMode.Auto)
            {
                // デフォルト監査
                auditQueries.Add(QueryGeneratorSt.CreateDefaultObjectKansa(mParam));

                // Only in Auto mode, and after the default object audit query, this appends each
                // schema's query list in the order the dictionary yields its values.
                var x = mQueryConstructor.CreateAuditObject();
                foreach (var val in x.Values)
                    auditQueries.AddRange(val);
            }
        }

        /// <summary>
        /// 以前の監査設定を解除し、新規に監査設定する
        /// </summary>
        private void DoSqlSetOfCreate()
        {
            // ユーザリストを作成しておく
            mParam.userFilter.FilteredValue = CreateUserList();
            // スキーマリストを作成しておく
            mParam.schemaFilter.FilteredValue = CreateSchmaList();

            // 前回設定を削除する（並列化して処理する）
            Task delTask = DeleteOldSettingTask();
            // The user and schema lists were stored on the shared mParam just above, before any
            // task is created, and all removal must finish before new settings start. If any task
            // threw, Wait throws an AggregateException that Create logs and rethrows.
            delTask.Wait();

            // 新規設定
            Task creTask = CreateNewSettingTask();
            // Returns only after every setting task ends; a task whose batch fails rolls back
            // alone and logs ACV_E_4007 without stopping the others.
            creTask.Wait();

        }

        /// <summary>
        /// 監査設定を解除する
        /// </summary>
        private void DoSqlSetOfDelete()
        {
            // 前回設定を削除する（並列化して処理する）
            Task delTask = DeleteOldSettingTask();
            // Old settings are removed in parallel first; the sys.aud$ cleanup below then runs on
            // this instance's own connection.
            delTask.Wait();

            // コミットは、SQLのあと（１パラメータで固定コミット）
            if (ExecuteAuditQuery(new List<string>() { QueryGeneratorSt.DeleteAllAud() }))
            {
                // This commit or rollback covers only this instance's connection; each removal
                // task has already committed or rolled back its own work.
                mDbs.commit();
                mParam.mLogger.Info("Delete sys.aud$ records successful.");
            }
            else
            {
                mDbs.rollback();
                mParam.mLogger.Info("Delete sys.aud$ records failure.");
                // The failure is reported but not thrown, so Delete carries on.
                mParam.mLogger.LogMessage(MessageID.ACV_E_4007, mParam.DbName);
            }

        }

        /// <summary>
        /// 以前の設定解除
        /// </summary>
        private Task DeleteOldSettingTask()
        {
            // Task.Run starts each of these three at once, so they are already running while
            // DeleteObjectAuditTask builds its per-schema map on the calling thread.
            List<Task> tasks = new List<Task>() { DeleteDefaultAuditTask(), DeleteStmtAuditTask(), DeletePrivTask()};
            // Adds one task per schema key; an empty map adds none.
            tasks.AddRange(DeleteObjectAuditTask());
            // WhenAll completes when every task has ended and carries the exceptions of any task
            // that threw.
            return Task.WhenAll(tasks);

        }

        /// <summary>
        /// ALOG監査設定解除
        /// </summary>
        private Task DeleteDefaultAuditTask()
        {
            // The removal queries are built inside the task on its own instance, so the trigger
            // lists come from this task's query constructor and connection.
            return Task.Run(() => {
                // スレッドセーフ
                ExecuteAudit executeAudit = new ExecuteAudit(mParam);
                List<string> doQueries = new List<string>();

                try
                {
                    // DB接続
                    executeAudit.mDbs.connect();

                    // デフォルト用削除クエリ生成
                    doQueries.Add(QueryGeneratorSt.CreateNoAuditQueryDefaultObjectKansa());

                    // トリガ用削除クエリ生成
                    doQueries.AddRange(executeAudit.mQueryConstructor.ConstructRemoveALogTrigger("SYSTEM"));
                    // The Oracle user name is passed upper-cased, like the literal SYSTEM above.
                    doQueries.AddRange(executeAudit.mQueryConstructor.ConstructRemoveALogTrigger(mParam.OracleUser.ToUpper()));

                    // ディレクトリパス削除
                    doQueries.Add(QueryGeneratorSt.DropDirectory("ALOG_TRACE_DIR"));
                    // Both directory drops are in the same batch; a tolerated ORA code on one does
                    // not stop the statements after it.
                    doQueries.Add(QueryGeneratorSt.DropDirectory("ALOG_SES_DIR"));

                    // One commit or rollback covers this task's whole batch and nothing else.
                    if (executeAudit.ExecuteAuditQuery(doQueries))
                    {
                        executeAudit.mDbs.commit();
                        executeAudit.mParam.mLogger.Info("Delete default audit setting successful.");
                    }
                    else
                    {
                        executeAudit.mDbs.rollback();
                        executeAudit.mParam.mLogger.Info("Delete default audit setting failure.");
                        executeAudit.mParam.mLogger.LogMessage(MessageID.ACV_E_4007, executeAudit.mParam.DbName);

                    }
                }
                finally
                {
                    // DB切断
                    executeAudit.mDbs.disconnect();
                }
            });

        }

        /// <summary>
        /// ALOG監査設定解除
        /// </summary>
        private IEnumerable<Task> DeleteObjectAuditTask()
        {
            List<Task> tasks = new List<Task>();
            // Built on the calling thread with this instance's query constructor, before any
            // per-schema task is created.
            var x = mQueryConstructor.ConstructRemoveAuditObjectAll();
            foreach (var schema in x.Keys)
            {
                {
                    // メソッドにわたす変数のコピー
                    List<string> doQueries = x[schema];
                    // Each task captures its own schema name and query list, so a schema's
                    // statements run, commit or roll back together, apart from the other schemas.
                    tasks.Add(Task.Run(() => {
                        // スレッドセーフ
                        ExecuteAudit executeAudit = new ExecuteAudit(mParam);

                        try
                        {
                            // DB接続
                            executeAudit.mDbs.connect();

                            if (executeAudit.ExecuteAuditQuery(doQueries))
                            {
                                executeAudit.mDbs.commit();
                                // The schema name in the message identifies which of the parallel
                                // tasks succeeded or failed.
                                executeAudit.mParam.mLogger.Info("Delete " + schema + " object audit setting successful.");
                            }
                            else
                            {
                                executeAudit.mDbs.rollback();
                                executeAudit.mParam.mLogger.Info("Delete " + schema + " object audit setting failure.");
                                executeAudit.mParam.mLogger.LogMessage(MessageID.ACV_E_4007, executeAudit.mParam.DbName);
                            }
                        }
                        finally
                        {
                            // DB切断
                            executeAudit.mDbs.disconnect();
                        }
                    }));
                }
            }

            return tasks;
        }

        /// <summary>
        /// ALOG監査設定解除
        /// </summary>
        private Task DeleteStmtAuditTask()
        {
            // Same pattern as DeleteDefaultAuditTask, with the statement-audit removal queries
            // built inside the task.
            return Task.Run(() => {
                // スレッドセーフ
                ExecuteAudit executeAudit = new ExecuteAudit(mParam);
                List<string> doQueries = new List<string>();

                try
                {
                    // DB接続
                    executeAudit.mDbs.connect();

                    // Statement用削除クエリ生成
                    doQueries.AddRange(executeAudit.mQueryConstructor.ConstructRemoveAuditBunKansa());

                    if (executeAudit.ExecuteAuditQuery(doQueries))
                    {
                        executeAudit.mDbs.commit();
                        executeAudit.mParam.mLogger.Info("Delete statement audit setting successful.");
                    }
                    else
                    {
                        executeAudit.mDbs.rollback();
                        executeAudit.mParam.mLogger.Info("Delete statement audit setting failure.");
                        executeAudit.mParam.mLogger.LogMessage(MessageID.ACV_E_4007, executeAudit.mParam.DbName);
                    }
                }
                finally
                {
                    // DB切断
                    executeAudit.mDbs.disconnect();
                }
            });

        }

        /// <summary>
        /// ALOG監査設定解除
        /// </summary>
        private Task DeletePrivTask()
        {
            // Same pattern again, for the privilege-audit removal queries.
            return Task.Run(() => {
                // スレッドセーフ
                ExecuteAudit executeAudit = new ExecuteAudit(mParam);
                List<string> doQueries = new List<string>();

                try
                {
                    // DB接続
                    executeAudit.mDbs.connect();

                    // 監査削除クエリ生成
                    doQueries.AddRange(executeAudit.mQueryConstructor.ConstructRemoveAuditKengenKansa());

                    if (executeAudit.ExecuteAuditQuery(doQueries))
                    {
                        executeAudit.mDbs.commit();
                        executeAudit.mParam.mLogger.Info("Delete priv audit setting successful.");
                    }
                    else
                    {
                        executeAudit.mDbs.rollback();
                        executeAudit.mParam.mLogger.Info("Delete priv audit setting failure.");
                        executeAudit.mParam.mLogger.LogMessage(MessageID.ACV_E_4007, executeAudit.mParam.DbName);
                    }
                }
                finally
                {
                    // DB切断
                    executeAudit.mDbs.disconnect();
                }
            });

        }

        /// <summary>
        /// 新規に監査設定する
        /// </summary>
        private Task CreateNewSettingTask()
        {
            // Three setting tasks always start; object audit tasks are added only in Auto mode,
            // the same condition GetNewSqlSet uses.
            List<Task> tasks = new List<Task>() { CreateInitParamTask(), CreateStmtAuditTask(), CreatePrivAuditTask() };
            if (mParam.Manual == ManualAuditMode.Auto)
            {
                tasks.AddRange(CreateObjectAuditTask());
            }
            return Task.WhenAll(tasks);

        }

        /// <summary>
        /// 監査設定
        /// </summary>
        private Task CreateInitParamTask()
        {
            // Builds the CreateAudit queries on a task-local connection and commits or rolls them
            // back as one batch.
            return Task.Run(() => {
                // スレッドセーフ
                ExecuteAudit executeAudit = new ExecuteAudit(mParam);
                List<string> auditQueries = new List<string>();

                try
                {
                    // DB接続
                    executeAudit.mDbs.connect();

                    // 監査クエリを生成する
                    auditQueries.AddRange(executeAudit.mQueryConstructor.CreateAudit());

                    // 監査設定
                    if (executeAudit.ExecuteAuditQuery(auditQueries))
                    {
                        executeAudit.mDbs.commit();
                        executeAudit.mParam.mLogger.Info("Create init parameter audit successful.");
                    }
                    else
                    {
                        executeAudit.mDbs.rollback();
                        executeAudit.mParam.mLogger.Info("Create init parameter audit failure.");
                        executeAudit.mParam.mLogger.LogMessage(MessageID.ACV_E_4007, executeAudit.mParam.DbName);
                    }
                }
                finally
                {
                    // DB切断
                    executeAudit.mDbs.disconnect();
                }
            });

        }

        /// <summary>
        /// ALOG監査設定
        /// </summary>
        private Task CreateStmtAuditTask()
        {
            // Same pattern with the CreateAuditBun queries.
            return Task.Run(() => {
                // スレッドセーフ
                ExecuteAudit executeAudit = new ExecuteAudit(mParam);
                List<string> auditQueries = new List<string>();

                try
                {
                    // DB接続
                    executeAudit.mDbs.connect();

                    // 監査クエリを生成する
                    auditQueries.AddRange(executeAudit.mQueryConstructor.CreateAuditBun());


                    // 監査設定
                    if (executeAudit.ExecuteAuditQuery(auditQueries))
                    {
                        executeAudit.mDbs.commit();
                        executeAudit.mParam.mLogger.Info("Create statement audit setting successful.");
                    }
                    else
                    {
                        executeAudit.mDbs.rollback();
                        executeAudit.mParam.mLogger.Info("Create statement audit setting failure.");
                        executeAudit.mParam.mLogger.LogMessage(MessageID.ACV_E_4007, executeAudit.mParam.DbName);
                    }
                }
                finally
                {
                    // DB切断
                    executeAudit.mDbs.disconnect();
                }
            });

        }

        /// <summary>
        /// ALOG監査設定
        /// </summary>
        private Task CreatePrivAuditTask()
        {
            // Same pattern with the CreateAuditKengen queries.
            return Task.Run(() => {
                // スレッドセーフ
                ExecuteAudit executeAudit = new ExecuteAudit(mParam);
                List<string> auditQueries = new List<string>();

                try
                {
                    // DB接続
                    executeAudit.mDbs.connect();

                    // 監査クエリを生成する
                    auditQueries.AddRange(executeAudit.mQueryConstructor.CreateAuditKengen());

                    // 監査設定
                    if (executeAudit.ExecuteAuditQuery(auditQueries))
                    {
                        executeAudit.mDbs.commit();
                        executeAudit.mParam.mLogger.Info("Create priv audit setting successful.");
                    }
                    else
                    {
                        executeAudit.mDbs.rollback();
                        executeAudit.mParam.mLogger.Info("Create priv audit setting failure.");
                        executeAudit.mParam.mLogger.LogMessage(MessageID.ACV_E_4007, executeAudit.mParam.DbName);
                    }
                }
                finally
                {
                    // DB切断
                    executeAudit.mDbs.disconnect();
                }
            });

        }

        /// <summary>
        /// オブジェクト監査設定
        /// </summary>
        private IEnumerable<Task> CreateObjectAuditTask()
        {
            // Yields one task for the default object audit plus one per schema key from
            // CreateAuditObject; for example, two schema keys give three tasks.
            List<Task> tasks = new List<Task>();

            // デフォルト監査
            tasks.Add(Task.Run(() => {
                // スレッドセーフ
                ExecuteAudit executeAudit = new ExecuteAudit(mParam);
                List<string> auditQueries = new List<string>();

                try
                {
                    // DB接続
                    executeAudit.mDbs.connect();

                    // デフォルト監査の場合
                    auditQueries.Add(QueryGeneratorSt.CreateDefaultObjectKansa(mParam));

                    // 監査設定
                    if (executeAudit.ExecuteAuditQuery(auditQueries))
                    {
                        executeAudit.mDbs.commit();
                        executeAudit.mParam.mLogger.Info("Create default object audit setting successful.");
                    }
                    else
                    {
                        executeAudit.mDbs.rollback();
                        executeAudit.mParam.mLogger.Info("Create default object audit setting failure.");
                        executeAudit.mParam.mLogger.LogMessage(MessageID.ACV_E_4007, executeAudit.mParam.DbName);
                    }
                }
                finally
                {
                    // DB切断
                    executeAudit.mDbs.disconnect();
                }
            }));

            // スレッドごとに監査対象スキーマを処理する
            var x = mQueryConstructor.CreateAuditObject();
            // The map is built on the calling thread while the default object audit task may
            // already be running.
            foreach (var schema in x.Keys)
            {
                {
                    // メソッドにわたす変数のコピー
                    List<string> doQueries = x[schema];
                    // Like the removal tasks, each schema's statements commit or roll back in
                    // their own task and connection.
                    tasks.Add(Task.Run(() => {
                        // スレッドセーフ
                        ExecuteAudit executeAudit = new ExecuteAudit(mParam);

                        try
                        {
                            // DB接続
                            executeAudit.mDbs.connect();

                            if (executeAudit.ExecuteAuditQuery(doQueries))
                            {
                                executeAudit.mDbs.commit();
                                executeAudit.mParam.mLogger.Info("Create " + schema + " objects audit setting successful.");
                            }
                            else
                            {
                                executeAudit.mDbs.rollback();
                                executeAudit.mParam.mLogger.Info("Create " + schema + " objects audit setting failure.");
                                executeAudit.mParam.mLogger.LogMessage(MessageID.ACV_E_4007, executeAudit.mParam.DbName);
                            }
                        }
                        finally
                        {
                            // DB切断
                            executeAudit.mDbs.disconnect();
                        }
                    }));
                }
            }

            return tasks;
        }

        /// <summary>
        /// 監査設定を実行
        /// </summary>
        /// <param name="auditQueries">設定対象クエリ</param>
        /// <returns>trueは成功</returns>
        private bool ExecuteAuditQuery(List<string> auditQueries)
        {
            // result stays true unless a statement fails with a code outside the tolerated list,
            // or with no ORA- code at all. The first such failure ends the loop, so later
            // statements are not run.
            bool result = true;
            // Gets one entry per failed statement, tolerated or not, in the form number,
            // statement, then the message in brackets.
            List<string> doQueriesOnFaile = new List<string>();
            // This is the 1-based position of each statement. An empty or null entry hits continue
            // before the increment and takes no number; for [A, "", B] with B failing, B is logged
            // as 2.
            int queryNum = 1;
            foreach (string auditQuery in auditQueries)
            {
                string errorMessage = "";
                try
                {
                    if (string.IsNullOrEmpty(auditQuery)) continue;
                    mDbs.excuteQuery(auditQuery);
                }
                catch (Exception dbstatementEx)
                {
                    // "ORA-KKKK" の KKKK を抜き出す
                    doQueriesOnFaile.Add(queryNum.ToString() + " " + auditQuery + " [" + dbstatementEx.Message + "]");

                    // Ordinal search for the prefix; the code is the 9 characters from it, e.g.
                    // ORA-00942 from a message containing "ORA-00942: ...".
                    int idx = dbstatementEx.Message.IndexOf("ORA-", System.StringComparison.Ordinal);
                    if (idx != -1)
                    {
                        // "ORA-KKKK:～"
                        errorMessage = dbstatementEx.Message.Substring(idx, 9);
                        // The listed codes leave result true, so the loop goes on to the next
                        // statement; any other code sets false.
                        switch (errorMessage)
                        {
                            case "ORA-00942":
                            case "ORA-00956":
                            case "ORA-00969":
                            case "ORA-00983":
                            case "ORA-01031":
                            case "ORA-02065":
                            case "ORA-02289":
                            case "ORA-25191":
                            case "ORA-06564":
                            case "ORA-30657":
                            case "ORA-30967":
                            case "ORA-32001":
                            case "ORA-32010":
                            case "ORA-04063":
                            case "ORA-28019":
                            case "ORA-65040":
                            case "ORA-04043":
                            case "ORA-04080":
                                // パラメータが未設定、既に設定解除されているなどの理由（無視せずログに記録）
                                break;

                            default:
                                result = false;
                                break;
                        }
                        if (!result)
                        {
                            break;  // 監査設定を抜ける
                        }
                    }
                    else
                    {
                        // A message without any ORA- prefix counts as a hard failure and stops the
                        // batch.
                        result = false;
                        break;  // 監査設定を抜ける
                    }

                }
                queryNum = queryNum + 1;
            }

            int queryFailedNum = doQueriesOnFaile.Count;

            // 監査設定失敗を警告でロギング
            mParam.mLogger.Info("Number of failed queries. [" + queryFailedNum.ToString() + "]");
            if (queryFailedNum > 0)
            {
                foreach (string cString in doQueriesOnFaile)
                {
                    var failSql = cString;
                    mParam.mLogger.Info("Fail SQL => " + failSql);

                }

            }
            return result;
        }

    }
}
