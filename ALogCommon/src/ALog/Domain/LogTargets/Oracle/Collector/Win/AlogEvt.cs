/*
 * Exports the Windows Application event log as .evtx files into OutDir and records how far reading
 * has got. LogCutMainEvt loads the stored collection status, builds a collector given the last
 * read status, and publishes the exported file list on the shared parameter object. EvtConfirm
 * later writes the collector's current position back to the status store. EvtConfirm therefore
 * depends on LogCutMainEvt having run earlier in the same pass.
 */
using System;
using ALog.Domain.Common;
using System.IO;
using static ALog.Domain.Common.Definitions;
using ALog.Domain.LogTargets.Common.Collector;
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using ALog.Domain.Common.Win32;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Windows;

namespace ALog.Domain.LogTargets.Oracle.Collector.Win
{
    /// <summary>
    /// Evt File Class(Windows)
    /// </summary>
    /// 
    public class AlogEvt
    {
        public AlogEvt(OraGetParam param)
        {
            mParam = param;
        }
        //Get Evt file
        public ALogErrorNo LogCutMainEvt()
        {

            var settings = new EventLogCollectSetting(EventLog.ApplicationLogName,
                EventLogProviderValue.ALL,
                new EvtxEventLogExporter());

            // Agentless collection opens a session to the remote ServerName; otherwise the session
            // is created with credentials only. The session is disposed when the export finishes.
            using (EventLogSession vaosExistentLogSession = mParam.CollectionType == CollectionType.Agentless ? new EventLogSession (mParam.ServerName, mParam.OS_User, mParam.OS_PW, mParam.Domain) : new EventLogSession (mParam.OS_User, mParam.OS_PW, mParam.Domain))
            {
                // Kept on mParam because EvtConfirm updates and saves this same object.
                mParam.CollectionStatus = GetCollectionStatus();
                var lastReadStatus = mParam.CollectionStatus.GetLastReadStatus(settings.LogName);

                mParam.ElogCollector = new CollectorManager(settings,
                                                        mParam.TaskId,
                                                        mParam.ServerId,
                                                        mParam.ServerNo,
                                                        vaosExistentLogSession,
                                                        lastReadStatus,
                                                        AlogEvtSt.GenerateOutfileName,
                                                        null);

                LoggedIO.CheckAndCreateDirectory(mParam.OutDir, null);

                CollectResult vieget_ret = new CollectResult();

                var copyStart = DateTime.Now;
                mParam.ElogCollector.ExportLog(mParam.OutDir);
                mParam.ElogCollector.Clean(mParam.ArchivedRawLogRetentionPeriod, "alog_evt(Oracle collector)");
                vieget_ret.AddTargetFolder(mParam.OutDir, copyStart, DateTime.Now);

                // OraGet reads this list to log the files, to copy session files per event file
                // and to delete the files on cancel.
                mParam.EvtFileList = mParam.ElogCollector.ExportedFiles;
            }

            return ALogErrorNo.RET_OK;
        }

        /// <summary>
        /// Confirmng Evt File
        /// </summary>
        ///
        public void EvtConfirm()
        {
            //Output seek information for Evt file for submission processing
            if (!mParam.Targetdb.isFtp && !mParam.Targetdb.isSFtp)
            {
                // Only the non-FTP path saves, matching OraGet, which calls LogCutMainEvt only in
                // that path. ElogCollector and CollectionStatus must already be set.
                mParam.CollectionStatus.UpdateLastReadStatus(mParam.ElogCollector.CurrentStatus, InternalLog.GetLogger());
                SaveCollectionStatus(mParam.CollectionStatus);
            }
        }

        private WindowsLogCollectionStatus GetCollectionStatus()
        {
            // Reads in its own ReadCommitted unit of work, which is never committed.
            using (var uow = mParam.statusUowFactory.Create(System.Data.IsolationLevel.ReadCommitted))
            {
                return uow.GetRepository<ILogCollectionStatusRepository<WindowsLogCollectionStatus>>().FindCollectionStatus();
            }
        }

        private void SaveCollectionStatus(WindowsLogCollectionStatus status)
        {
            using (var uow = mParam.statusUowFactory.Create(System.Data.IsolationLevel.ReadCommitted))
            {
                var repo = uow.GetRepository<ILogCollectionStatusRepository<WindowsLogCollectionStatus>>();

                repo.StoreStatus(status);

                // The status is stored only when Commit is reached; if StoreStatus throws, Commit
                // is not called.
                uow.Commit();
            }
        }

        private OraGetParam mParam;
    }
}
