/*
 * Applies, changes and removes the database audit setup for one Oracle target through its
 * ILogTargetAuditor members. Add and update both go through Create, which fills defaults on the
 * shared OracleAuditorParam, prepares and checks the trace output directory, and then runs
 * ExecuteAudit.Create. Delete runs ExecuteAudit.Delete and then removes the directory. Both report
 * success at once in Manual mode. A false result and an exception both become an
 * ALogSystemException with a message id.
 */
using System;
using System.Collections.Generic;

using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Oracle.Auditor.Common;
using ALog.Domain.LogTargets.Common.Auditor;
using ALog.Domain.LogTargets.Oracle.Auditor.Execute;

namespace ALog.Domain.LogTargets.Oracle.Auditor
{
    /// <summary>
    /// Oracle監査設定クラス
    /// </summary>
    public class OracleAuditor : ILogTargetAuditor, EventLogAuditorTrait
    {
        /// <summary>
        /// Oracle監査情報
        /// </summary>
        private OracleAuditorParam mParam = null;

        /// <summary>
        /// Oracle監査情報
        /// </summary>
        private readonly CompoundOracleLogTargetConfig config;

        /// <summary>
        /// OracleAuditorXml情報
        /// </summary>
        /// <param name="param">Oracle監査情報</param>
        public OracleAuditor(CompoundOracleLogTargetConfig config, LogTargetRuntimeParameters runtimeParams, OracleAuditorParam param)
        {
            this.config = config;
            mParam = param;
            // Filter values are normalised with OraUtil.FilterToUpper once, at construction,
            // before any audit call uses them.
            mParam.schemaFilter.FilterValue = OraUtil.FilterToUpper(mParam.schemaFilter.FilterValue);
            mParam.userFilter.FilterValue = OraUtil.FilterToUpper(mParam.userFilter.FilterValue);
        }

        /// <summary>
        /// 監査対象ログ名称を取得する。
        /// </summary>
        /// <returns>取得対象イベントログ名称群</returns>
        public IEnumerable<string> EventLogNamesToConfigure
        {
            get { return config.Server.EnumerateEventLogNamesToCollect(); }
        }

        /// <summary>
        /// 机能ログ出力監査情報を取得する
        /// </summary>
        /// <returns>監査情報</returns>
        public LogTargetConfig TargetConfig
        {
            get { return config.Server; }
        }

        /// <summary>
        /// 開始処理
        /// </summary>
        public void StartAudit()
        {
            // do nothing
        }

        /// <summary>
        /// 停止処理
        /// </summary>
        public void StopAudit()
        {
            // do nothing
        }

        /// <summary>
        /// 監査設定追加
        /// </summary>
        public void AddAudit()
        {
            // Event log settings are changed only when a target is added; UpdateAudit leaves them
            // alone.
            if (mParam.UpdatesEventLogConfiguration)
            {
                // このターゲットが出力しうるログがエラーで無効化されないように、設定を更新する
                UpdateEventLogConfigsToRecommended();
            }
            
            // 監査設定追加
            UpdateOracleAudit();
        }

        /// <summary>
        /// 監査設定更新
        /// </summary>
        public void UpdateAudit()
        {
            // 監査設定変更
            UpdateOracleAudit();
        }

        /// <summary>
        /// 監査設定削除
        /// </summary>
        public void DeleteAudit()
        {
            //監査設定変更
            DeleteOracleAudit();
        }

        /// <summary>
        /// 監査設定の更新が必要かを判定する
        /// </summary>
        /// <param name="prev">前回適用情報</param>
        /// <returns>True:更新が必要である場合,False:更新が必要でない場合</returns>
        public bool NeedsToUpdateAudit(CompoundLogTargetConfig prev)
        {
            var lastApplied = prev as CompoundOracleLogTargetConfig;
            if (lastApplied == null)
            {
                // The previous config must be the Oracle-specific type; anything else, including
                // null, is rejected.
                throw new ArgumentException($"{nameof(prev)} is not derived object.");
            }

            // One difference in output type, log kinds, audit mode, or either filter's type or
            // contents is enough, and the checks stop at the first difference.
            if (config.Server.TraceOutType != lastApplied.Server.TraceOutType)
            {
                return true;
            }

            // 取得ログで更新判定
            if (config.Server.OutKinds != lastApplied.Server.OutKinds)
            {
                return true;
            }

            //監査モード判定
            if (config.Server.AuditMode != lastApplied.Server.AuditMode)
            {
                return true;
            }

            //スキーマフィルタ情報
            if (config.Server.SchemaNameFilter.FilterType != lastApplied.Server.SchemaNameFilter.FilterType)
            {
                return true;
            }

            // Contents are compared after the type, so two filters of the same type but different
            // values still trigger an update.
            if (!config.Server.SchemaNameFilter.Equals(lastApplied.Server.SchemaNameFilter))
            {
                return true;
            }
            if (config.Server.UserNameFilter.FilterType != lastApplied.Server.UserNameFilter.FilterType)
            {
                return true;
            }

            if (!config.Server.UserNameFilter.Equals(lastApplied.Server.UserNameFilter))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 監査設定を確認する
        /// </summary>
        /// <returns>チェック結果 True:設定されている場合, False:設定されていない場合</returns>
        public bool IsAuditSetAsExpected()
        {
            // For Oracle this interface check always throws, so callers cannot use it for this
            // target.
            throw new NotSupportedException("Check audit is not supported at Oracle.");
        }

        /// <summary>
        /// 監査設定削除
        /// </summary>
        private void DeleteOracleAudit()
        {
            try
            {
                // A false result and an exception end with the same message id. On false, the
                // exception thrown inside the try is caught below and wrapped once more.
                if (!Delete())
                {
                    throw new ALogSystemException(MessageID.ERRALOGOPLUPDDEL_12001);
                }
            }
            catch (Exception e)
            {
                throw new ALogSystemException(MessageID.ERRALOGOPLUPDDEL_12001, e);
            }
        }

        /// <summary>
        /// 監査設定更新
        /// </summary>
        private void UpdateOracleAudit()
        {
            try
            {
                //Audit設定
                if (!Create())
                {
                    throw new ALogSystemException(MessageID.ERRALOGOPLUPDADD_12000);
                }
            }
            catch (Exception e)
            {
                //エラーログ出力
                if (string.IsNullOrEmpty(mParam.PdbName))
                {
                    throw new ALogSystemException(MessageID.ERRALOGOPLUPDADD_12000, e);
                }
                throw new ALogSystemException(MessageID.ERRALOGOPLUPDADDPDB_12005, e);
            }
        }

        /// <summary>
        /// Oracle監査設定
        /// </summary>
        private bool Create()
        {
            // In Manual mode nothing is changed on the server and the call counts as success.
            if (mParam.Manual == ManualAuditMode.Manual)
            {
                return true;
            }
            // Create sets IsEnable to true and Delete sets it to false on the same shared object
            // that the Execute classes receive.
            mParam.IsEnable = true;
            SetParam();
            //非CDBの場合は、Directoryを作成、Directoryの存在チェック
            if (string.IsNullOrEmpty(mParam.PdbName))
            {
                ExecuteDir execdir = new ExecuteDir(mParam);
                if (!execdir.Create())
                {
                    //実行結果をチェック
                    return false;
                }
            }
            //Directoryの存在チェック
            ExecuteCheckDir checkDir = new ExecuteCheckDir(mParam);
            if (!checkDir.Execute())
            {
                //実行結果をチェック
                return false;
            }

            //監査設定
            ExecuteAudit execaudit = new ExecuteAudit(mParam);
            return execaudit.Create();
        }

        /// <summary>
        /// 監査設定削除
        /// </summary>
        private bool Delete()
        {
            if (mParam.Manual == ManualAuditMode.Manual)
            {
                return true;
            }
            mParam.IsEnable = false;
            SetParam();
            //監査設定
            ExecuteAudit execauditd = new ExecuteAudit(mParam);
            // The audit settings go first and the directory afterwards, and only if that removal
            // succeeded; with a PDB name the directory is left in place.
            bool ret = execauditd.Delete();
            //実行結果をチェック

            //非CDBの場合は、Directoryを削除
            if (string.IsNullOrEmpty(mParam.PdbName))
            {
                if (!ret)
                {
                    return ret;
                }
                //Z_Zero_Z中のOSファイル書き込みがあるために即時に削除できないので、3秒の待ち
                System.Threading.Thread.Sleep(3000);
                //Directoryを削除
                ExecuteDir execdird = new ExecuteDir(mParam);
                // The directory result is returned, so a failure here makes DeleteAudit throw even
                // though the audit settings are already removed.
                return execdird.Delete();
            }

            return ret;
        }

        private void UpdateEventLogConfigsToRecommended()
        {
            // Gets the recommended settings for every event log this target collects and applies
            // each one in turn.
            var configs = EventLogAuditorTraitExtensions.GetEventLogConfigsRecommended(this, config.Server.EnumerateEventLogNamesToCollect());
            foreach (var c in configs)
            {
                EventLogAuditorTraitExtensions.UpdateEventLogConfig(this, c);
            }
        }

        private void SetParam()
        {
            //OracleのDb_Version設定
            if (string.IsNullOrEmpty(mParam.DBVersion))
            {
                // Later steps always get a version: a null or empty DBVersion becomes 11.1.0.6.
                mParam.DBVersion = "11.1.0.6";
            }

            //出力先パス設定

            if (!string.IsNullOrEmpty(mParam.TraceOutPath))
            {
                mParam.TraceOutPath = CreateNewPath(mParam.TraceOutPath, mParam.InstanceName, mParam.OSType, mParam.RacServiceName);
            }

            //監査設定の作成フラグがFalseの場合監査設定を作成しないで監査設定を作成しないフラグに設定する。
            if (!mParam.isCreateAuditSetting)
            {
                mParam.IsEnableAdminLog = false;
                mParam.IsEnableAplicationLog = false;
                mParam.IsEnableRawSql = false;
                mParam.IsEnableSysdbaLog = false;

                //マスク指定無の設定
                mParam.IsEnableAuditSelect = false;
                mParam.IsEnableAuditInsert = false;
                mParam.IsEnableAuditUpdate = false;
                mParam.IsEnableAuditDelete = false;
                mParam.IsEnableAuditLogon = false;
                mParam.IsEnableAuditLogoff = false;
            }
            //フィルターが設定してない場合に初期化する
            if (mParam.schemaFilter.FilterValue == null)
            {
                // Null filters become empty lists, so later code can enumerate them without a null
                // check.
                mParam.schemaFilter.FilterValue = new List<string>();
            }
            if (mParam.userFilter.FilterValue == null)
            {
                mParam.userFilter.FilterValue = new List<string>();
            }
        }

        /// <summary>
        /// 出力先パス作成
        /// </summary>
        /// <param name="outPutTracePath">出力先パス</param>
        /// <param name="InstanceName">Oracleのインスタンス名</param>
        /// <param name="OSType">OS種別</param>
        /// <param name="RacServiceName">RacのServiceNames</param>
        /// <returns>出力先パス</returns>
        private string CreateNewPath(string outPutTracePath, string InstanceName, OS_TYPE OSType, string RacServiceName)
        {
            // On a cluster the folder is named after the RAC service, otherwise after the
            // instance, upper-cased. C:\trace with instance orcl gives C:\trace\ORCL. For a
            // non-Windows OS type, /u01/trace with service rac1 gives /u01/trace/RAC1, because
            // every backslash, including any in the base path, becomes a slash.
            string instanceName = mParam.IsRac ? RacServiceName : InstanceName;
            outPutTracePath = outPutTracePath + "\\" + instanceName.ToUpper();

            if (OSType != OS_TYPE.WINDOWS) //WIN以外OSの場合
            {
                outPutTracePath = outPutTracePath.Replace("\\", "/");
            }
            return outPutTracePath;
        }
    }
}
