/*
 * Runs one Oracle log collection pass: it connects, checks the login's privileges, prepares file
 * names and work folders, and gathers audit trace data from the database audit trail, from FTP or
 * from the Windows event log. It then writes a session file and confirms the output. The
 * constructor wires every helper around one shared OraGetParam, and the helpers pass paths, lists
 * and flags to each other through its fields, so the order of calls in LogGetInit, TraceLogMain
 * and LogGetMain matters. Exec is the public entry point, and it calls disconnect on every exit
 * from its try block.
 */
using ALog.Domain.Common;
using static ALog.Domain.Common.Definitions;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;
using ALog.Domain.LogTargets.Common.Collector;
using System;
using System.Collections.Generic;
using System.Linq;
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using ALog.Domain.LogTargets.Oracle.Collector.FILE;
using ALog.Domain.LogTargets.Oracle.Collector.DB;
using ALog.Domain.LogTargets.Oracle.Collector.FTP;
using ALog.Domain.LogTargets.Oracle.Collector.Win;
using ALog.Domain.Common.Data.Oracle;
using ALog.Domain.Common.FtpRequest;
using ALog.Domain.LogTargets.Windows;

namespace ALog.Domain.LogTargets.Oracle.Collector
{
    /*** OraGet ***/
    /*
     * Main Logic
     */
    public class OraGet
    {

        public OraGet(OraGetParam param)
        {

            /* member variable instancialize */
            mParam = param;
            // Built first because the session, file control, cut and output helpers below take
            // their encodings from it.
            mParam.Enc = new ALog.Domain.Common.OracleCharacterSet(mParam.DBVersion, mParam.CharacterSet, mParam.mLogger);
            mDbSupprt = new ALog.Domain.Common.Data.Oracle.DbSupprt(mParam, mParam.mLogger);

            /* class instancialize */
            malog_dbcntl = new AlogDbCntl(mParam, mDbSupprt);
            malog_session = new AlogSession(mParam, malog_dbcntl, mParam.Enc.GetSesEncoding());
            malog_evt = new AlogEvt(mParam);

            // The FTP helpers exist only when FTP settings are present. Otherwise mFtpClient and
            // malog_ftp stay null and are handed on as null to the helpers built below.
            if (mParam.mFtpInfo != null)
            {
                mFtpClient = new FtpClient (mParam.mFtpInfo.hostname,
                                            mParam.mFtpInfo.PortNo,
                                            mParam.mFtpInfo.User,
                                            mParam.mFtpInfo.PW,
                                            mParam.mFtpInfo.RemoteDir,
                                            mParam.mFtpInfo.FtpType,
                                            mParam.mLogger,
                                            mParam.mFtpInfo.mFtpTimeout);
                malog_ftp = new AlogFtp(mParam, mFtpClient);
            }

            // Receives the FTP client and FTP helper, which are null when no FTP settings were
            // given.
            malog_filecntl = new AlogFilecntl(mParam, mParam.mLogger, mFtpClient, malog_ftp, mParam.Enc.GetSesEncoding());
            malog_end = new AlogEnd(mParam, malog_dbcntl, malog_ftp, malog_filecntl, malog_evt);
            malog_logcut = new AlogLogCut(mParam, mParam.Enc.GetXmlEncoding());

            malog_logcutftp = new AlogLogcutftp(mParam, malog_dbcntl, malog_ftp, malog_logcut);
            malog_logout = new AlogLogOut(mParam, malog_dbcntl, malog_ftp, mParam.Enc.GetAudEncoding());

            malog_logcutwin = new AlogLogCutWin(mParam, malog_dbcntl, malog_logcut);
            malog_logcutdb = new AlogLogcutdb(mParam, malog_dbcntl);
        }

        /// <summary>
        /// Log collection flow
        /// </summary>
        public void Exec()
        {
            mParam.mLogger.Info("OraGet Exec start. [" + mParam.ServerName + "\\" + mParam.InstanceName
                + (string.IsNullOrEmpty(mParam.DbName) ? "" : "\\" + mParam.DbName) + "]");

            try
            {
                // Runs inside the try, so a failure here is logged as FAIL_ALOG and still followed
                // by disconnect.
                mParam.Param_Initialize();
                
                mDbSupprt.connect();
     
                var validate = new ALog.Domain.LogTargets.Oracle.Auditor.Utils.Validate(malog_dbcntl.mDbSupprt, mParam.TraceOutType);
                string errorLog = "";
                // If the login lacks the checked privileges, ERROR_INIT is logged with the detail
                // and the run ends. The finally block still disconnects, and the success message
                // is skipped.
                Boolean retRet = validate.CheckPrivs(mParam.OracleUser, out errorLog);
                if (!retRet)
                {
                    mParam.mLogger.LogMessage(MessageID.ERROR_INIT, errorLog);
                    return;
                }

                // Stored for TraceLogMain, which cuts from the database audit trail only when this
                // check passed.
                mParam.CheckPrivsForSysAudDel = validate.CheckPrivsForSysAudDel(mParam.OracleUser);

                LogGetInit();
                // Checked between init and main work, so a cancel here stops the run before any
                // trace is collected.
                mParam.TaskContext.ThrowIfCancelled();
                LogGetMain();
            }
            catch (ALogTaskCanceledException)
            {
                // On cancel, the temp folder and exported event files are removed. The exception
                // is then rethrown, so the caller still sees the cancel.
                DeleteWorkFile_OnCancel();
                throw;
            }
            catch (Exception e)
            {
                // Any other failure is logged and swallowed: Exec returns normally, but without
                // the success message.
                mParam.mLogger.LogMessage(MessageID.FAIL_ALOG, e);
                return;
            }
            finally
            {
                mDbSupprt.disconnect();
            }

            mParam.mLogger.Info("OraGet Exec successful. ");
        }

        /*
         * OraGet Initialize Function
         */
        private void LogGetInit()
        {

            mParam.mLogger.Info("Init start.");
            // The server's clock is the reference time; the same value later becomes
            // seekinfo_cl.timestamp and the date in fmtbody.
            mParam.SysDate = malog_dbcntl.GetServerTime();
            mParam.fmtdate = mParam.SysDate;

            //If the IsCDB is revertd to false Oracle collector and later, check whether the database is CDB.
            // Notes: In 11g no database is CDB
            if (mParam.IsCDB == false)
            {
                // When IsCDB comes in false, the database is probed, and this branch sets DbName
                // to CDB$ROOT whatever the probe returns. The DBID and GUID below are read only if
                // IsCDB is true afterwards.
                mParam.IsCDB = DbContainerSt.CheckCDB(mDbSupprt);
                mParam.DbName = "CDB$ROOT";
            }

            //If it's Rac, Get the InstanceNo.
            if (mParam.IsRac)
            {
                mParam.InstanceNo = malog_dbcntl.GetInstanceNo(mParam.InstanceName);
                mParam.mLogger.Info("InstanceNo : " + mParam.InstanceNo);
            }

            if (mParam.IsCDB)
            {
                DbContainerSt.GetDBID_GUID_fromCDB(mDbSupprt, mParam.DbName, out mParam.DBID, out mParam.GUID);
            }

            // Dots in the instance name become '~' for file naming. For example, server SV01 with
            // instance orcl.dom gives body "SV01=orcl~dom[ora]".
            string instance = mParam.InstanceName.Replace('.', '~'); //file format
            string server = mParam.ServerName;                       //file format
            mParam.body = server + "=" + instance + "[ora]";
            mParam.fmtbody = mParam.body + "-" + mParam.fmtdate.ToString();

            //oraget.sk, optional information file for previously processed log information
            mParam.seekfile = mParam.SystemFolderPath + "\\oraget.sk";
            // The seek file and its .rn and .wk variants all live in SystemFolderPath.
            mParam.seekfile_rn = mParam.SystemFolderPath + "\\oraget.sk.rn";
            mParam.seekfile_wk = mParam.SystemFolderPath + "\\oraget.sk.wk";

            //oraget.dlg, Optional information file indicating Rn files to be deleted
            mParam.delngfile = mParam.SystemFolderPath + "\\oraget.dlg";
            mParam.delngfile_wk = mParam.SystemFolderPath + "\\oraget.dlg.wk";

            //CUT file-related
            mParam.cuttracefileno = 0;

            //OUT file related
            mParam.outtracefileno = 0;

            // The remote deletion list file is set only when FTP settings exist.
            if (mParam.mFtpInfo != null)
            {
                mParam.mFtpInfo.deletetargetfile = mParam.SystemFolderPath + "\\oraget.dtf";
            }

            //Output log, judgment of seek file and So on
            malog_end.SubmitOutputLogEnd(true);

            //Delete Working files
            malog_end.CleanUpWorkFiles();

            //Temp
            DirectoryUtil.Create(mParam.TempDir);

            mParam.mLogger.Info("Init successful.");

        }

        /*
         * OraGet Main Function
         */
        private void LogGetMain()
        {

            // Trace file output processing
            TraceLogMain();
            // Checked after trace collection. TraceLogMain has by now set sesfile_wk_temppath and
            // sesfile_elogpath, which the session file steps below depend on.
            mParam.TaskContext.ThrowIfCancelled();

            // Session file output processing
            malog_session.CreateSessionFile(mParam.sesfile_wk_temppath, mParam.IsCDB);
            // Copies the session work file built just above into InDir.
            malog_filecntl.CopyRenameLogonLog(mParam.InDir, mParam.sesfile_wk_temppath, false);
            mParam.TaskContext.ThrowIfCancelled();

            // Confirmation process
            mParam.mLogger.Info("Confirmation process start.");

            // Output is submitted first; SubmitOutputLogEnd then runs with false, the counterpart
            // of the true call made during init.
            malog_end.SubmitOutputLogMain();
            malog_end.SubmitOutputLogEnd(false);

            // EvtFileList is filled by the event log export in the non-FTP path; the null check
            // covers runs where it was never set.
            if (mParam.EvtFileList != null)
            {
                CreateSesFileToEvt(mParam.EvtFileList);
            }

            mParam.mLogger.Info("Confirmation process successful.");
        }

        private void TraceLogMain()
        {
            mParam.mLogger.Info("Tracelog collection start.");

            //Seek file information
            SeekInfo seekinfo = new SeekInfo();
            // Without a seek file, a freshly constructed SeekInfo is passed on as the previous
            // position.
            if (FileUtil.Exists(mParam.seekfile))
            {
                AlogSeekSt.Seekinfo_Load(mParam, ref seekinfo);
            }

            //Delng file information
            var delng_list = new List<String>();
            if (FileUtil.Exists(mParam.delngfile))
            {
                AlogDelnglist.DelNgList_Load(ref delng_list, mParam.delngfile, mParam.SystemEnc);
            }

            //Output side seekinfo discriminator (hereinafter)
            var seekinfo_cl = new SeekInfo();
            // seekinfo holds what was read last time, and seekinfo_cl collects this run's
            // position; only seekinfo_cl is saved at the end.
            seekinfo_cl.timestamp = mParam.SysDate;

            //CUT file and OUT file echo connection
            mParam.cuttracefile_wk_body = Ulibstr.CreatFileNameBody(mParam);

            //DB or Evt and Ftp
            //CUT file acquisition from DB audit trail
            if (mParam.CheckPrivsForSysAudDel)
            {
                // Runs only when CheckPrivsForSysAudDel passed in Exec, and always before either
                // file path below.
                malog_logcutdb.LogCutMainDb(seekinfo, seekinfo_cl);
            }

            // This branch calls mFtpClient directly, so it needs mFtpInfo to have been set at
            // construction.
            if (mParam.Targetdb.isFtp || mParam.Targetdb.isSFtp)
            {
                //On / Yes FTP
                mParam.outtracefile_wk_body = mParam.cuttracefile_wk_body;
                // Cut and out work files share one body and the .000 suffix.
                mParam.cuttracefile_wk = mParam.TempDir + "\\" + mParam.cuttracefile_wk_body + "[Cut].000.cut.wk";
                mParam.outtracefile_wk = mParam.TempDir + "\\" + mParam.outtracefile_wk_body + "[Out].000.out.wk";

                //Session file for FTP (optional)
                mParam.sesfile_wk_temppath = mParam.TempDir + "\\" + mParam.outtracefile_wk_body + "[Ses].ses.wk";
                mParam.sesfile_elogpath = mParam.OutDir + "\\" + mParam.outtracefile_wk_body + "[Ses].ses";

                //Download from directory that matches GUID and FTP for FTP
                List<string> targetfile;
                // Without a PDB name, the remote listing, cut and out steps use no subfolder
                // (null). With one, the container GUID read in LogGetInit selects the folder.
                if (string.IsNullOrEmpty(mParam.PdbName))
                {
                    mFtpClient.FileListup(null, out targetfile);
                    malog_logcutftp.LogCutMainFtp(null, targetfile, seekinfo, seekinfo_cl, false);
                    // The same remote file list feeds the cut step and then the out step, in that
                    // order.
                    malog_logout.LogOutMain(null, targetfile, seekinfo, seekinfo_cl, false);
                }
                else
                {
                    mFtpClient.FileListup(mParam.GUID, out targetfile);
                    malog_logcutftp.LogCutMainFtp(mParam.GUID, targetfile, seekinfo, seekinfo_cl, false);
                    malog_logout.LogOutMain(mParam.GUID, targetfile, seekinfo, seekinfo_cl, false);
                }
            }
            else
            {
                //CUT file acquisition (from Windows event log) -> Evt
                if (malog_evt.LogCutMainEvt() != ALogErrorNo.RET_OK)
                {
                    //Initialize Cut utensil if the Occurrence log file type reading is failing
                    if (mParam.mFtpInfo != null)
                    {
                        malog_ftp.g_remotedir = "";
                    }
                }

                // Logs each file LogCutMainEvt has just exported into EvtFileList.
                foreach (String avar_evt_file in mParam.EvtFileList)
                {
                    mParam.mLogger.Info("EvtFile: " + avar_evt_file);
                }

                mParam.TaskContext.ThrowIfCancelled();

                //CUT file processing (Windows event log version)
                mParam.cuttracefile_wk = mParam.TempDir + "\\" + mParam.cuttracefile_wk_body + "[Cut].000.cut.wk";

                //Session file processing
                mParam.sesfile_wk_temppath = mParam.TempDir + "\\" + mParam.cuttracefile_wk_body + "[Ses].ses.wk";
                // Session paths use cuttracefile_wk_body here. The FTP branch uses
                // outtracefile_wk_body, which it sets to the same value.
                mParam.sesfile_elogpath = mParam.OutDir + "\\" + mParam.cuttracefile_wk_body + "[Ses].ses";

                // Without a PDB name, the cut reads InDir directly; with one, it reads the InDir
                // subfolder named by the GUID.
                if (string.IsNullOrEmpty(mParam.PdbName))
                {
                    //If the PDB name is null, process as non-cdb
                    malog_logcutwin.LogCutMainWin(seekinfo, seekinfo_cl, mParam.InDir);
                }
                else
                {
                    //Process as CDB when PDB name is input
                    malog_logcutwin.LogCutMainWin(seekinfo, seekinfo_cl, mParam.InDir + "\\" + mParam.GUID);
                }
            } 

            //Seek information storage
            AlogSeekSt.Seekinfo_Save(mParam, seekinfo_cl);

            if (mParam.mFtpInfo != null)
            {
                // Resets the FTP helper's remote directory once the seek information has been
                // saved.
                malog_ftp.g_remotedir = "";
            }

            mParam.mLogger.Info("Tracelog collection successful.");
        }

        private void CreateSesFileToEvt(List<String> EvtFileList)
        {
            // Splits sesfile_elogpath at its last backslash. The directory part keeps the trailing
            // backslash, and the file name is the rest.
            String vsao_ses_path = mParam.sesfile_elogpath.Substring(0,
                mParam.sesfile_elogpath.LastIndexOf("\\", StringComparison.Ordinal) + 1);    //The path to the ses file

            String vsao_ses_file =
                mParam.sesfile_elogpath.Substring(mParam.sesfile_elogpath.LastIndexOf("\\", StringComparison.Ordinal) + 1); //ses



            // Drops the first 18 characters, the length of "yyyyMMdd-HHmmssfff", from the session
            // file name; this assumes the name begins with a timestamp of that length.
            String vsao_ses_file_just = vsao_ses_file.Substring(("yyyyMMdd-HHmmssfff").Length); //XXXXXXXXXXXXXXXXXX[Ses].ses

            foreach (String avar_evt_file in EvtFileList)
            {
                String vsao_evt_file_name = avar_evt_file.Substring(avar_evt_file.LastIndexOf("\\", StringComparison.Ordinal) + 1);
                // Takes the first 18 characters of each exported event file name as its timestamp,
                // so those names must be at least 18 characters long.
                String vsao_evt_date = vsao_evt_file_name.Substring(0, "yyyyMMdd-HHmmssfff".Length);

                // For an event file whose name starts with timestamp T, the session file is copied
                // to directory + T + the session name minus its first 18 characters. Existing
                // copies are left alone.
                if (!FileUtil.Exists(vsao_ses_path + vsao_evt_date + vsao_ses_file_just))
                {
                    FileUtil.Copy(mParam.sesfile_elogpath, vsao_ses_path + vsao_evt_date + vsao_ses_file_just, false, 1, 3);
                }
            }
        }

        private void DeleteWorkFile_OnCancel()
        {
            // Removes the whole temp folder recursively, then every exported event file still on
            // disk.
            if (System.IO.Directory.Exists(mParam.TempDir))
            {
                System.IO.Directory.Delete(mParam.TempDir, true);
            }

            if (mParam.EvtFileList != null)
            {
                foreach (String avar_evt_file in mParam.EvtFileList)
                {
                    if (System.IO.File.Exists(avar_evt_file))
                    {
                        System.IO.File.Delete(avar_evt_file);
                    }
                }
            }
        }

        /// <summary>
        /// Shared by every helper built in the constructor.
        /// </summary>
        private OraGetParam mParam;
        private ALog.Domain.Common.Data.Oracle.DbSupprt mDbSupprt;
        private AlogDbCntl malog_dbcntl;
        private AlogEnd malog_end;
        private AlogEvt malog_evt;
        private AlogLogCut malog_logcut;
        private AlogSession malog_session;
        private AlogFilecntl malog_filecntl;
        private AlogLogcutftp malog_logcutftp;
        private AlogLogOut malog_logout;
        private AlogLogCutWin malog_logcutwin;
        private AlogLogcutdb malog_logcutdb;
        /// <summary>
        /// Null unless FTP settings were given at construction.
        /// </summary>
        private AlogFtp malog_ftp = null;
        /// <summary>
        /// Also null without FTP settings; the FTP branch of TraceLogMain calls it directly.
        /// </summary>
        private FtpClient mFtpClient = null;
        /*** OraGet ***/
    }
}
