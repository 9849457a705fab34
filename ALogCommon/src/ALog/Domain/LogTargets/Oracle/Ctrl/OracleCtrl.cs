/*
 * Front end for controlling and checking one Oracle target. OracleCtrl wraps an OracleCtrlParam.
 * The check methods call Param_Initialize and hand off to BvoraExecutecheckSt, Stop and DbCheck
 * set execmode and go through BvoraMain, and Test and GetSystemTableSpaceDirList open their own
 * connection. OracleCtrlParam carries the connection, FTP and threshold settings, and
 * Param_Initialize derives serverInstance and the FTP flags on targetdb.
 */
using ALog.Domain.Common.Data.Oracle;
using ALog.Domain.LogTargets.Oracle.Collector;
using ALog.Domain.LogTargets.Oracle.Collector.DB;
using System;
using System.Collections.Generic;
using System.Data;

namespace ALog.Domain.LogTargets.Oracle.Ctrl
{
    public class OracleCtrl
    {
        private OracleCtrlParam mParam;

        public OracleCtrl(OracleCtrlParam param)
        {
            this.mParam = param;
        }

        public Result_ExecuteCheck Check()
        {
            // mFtpInfo is read before Param_Initialize runs, so it must not be null here.
            mParam.mLogger.Info("FtpInfo.RemoteDir : " + mParam.mFtpInfo.RemoteDir);
            mParam.Param_Initialize();
            return BvoraExecutecheckSt.Bvora_ExecuteCheck(this.mParam);
        }

        public Result_ExecuteCheck CheckSystemDiskSpace()
        {
            mParam.Param_Initialize();
            return BvoraExecutecheckSt.Bvora_ExecuteCheck_SystemDiskSpace(this.mParam);
        }

        public void Stop()
        {
            // execmode stays set on the shared param after the call returns.
            mParam.execmode = "stop";
            Exec();
        }

        public void DbCheck()
        {
            mParam.execmode = "dbcheck";
            Exec();
        }


        public bool Test()
        {
            DbSupprt dbSupprt = new DbSupprt(mParam, mParam.mLogger);
            try
            {
                // Any exception from connect yields false, and disconnect still runs in finally.
                dbSupprt.connect();
            }
            catch
            {
                return false;
            }
            finally
            {
                dbSupprt.disconnect();
            }

            return true;
        }

        public bool GetSystemTableSpaceDirList(ref List<string> dirList)
        {
            DbSupprt dbSupprt = new DbSupprt(mParam, mParam.mLogger);
            DataTable table;
            try
            {
                dbSupprt.connect();
                table = dbSupprt.excuteQuery("SELECT File_Name FROM dba_data_files WHERE Tablespace_Name = 'SYSTEM';");
            }
            finally
            {
                dbSupprt.disconnect();
            }

            foreach (DataRow rec in table.Rows)
            {
                string fileName = (string)rec.ItemArray[0];
                // A name starting with "+" marks ASM storage. The method returns true at once and
                // leaves any directories already added in dirList.
                if (fileName.StartsWith("+"))
                {
                    mParam.mLogger.Info("Storage : ASM Disk");
                    return true;
                }

                // Builds an administrative-share UNC path to the file's folder. E.g. ServerName
                // "db1" and "C:\oradata\SYSTEM01.DBF" give "\\db1\C$\oradata". A name with no
                // backslash makes Substring throw.
                dirList.Add("\\\\" + mParam.ServerName + "\\" + fileName.Replace(':', '$').Substring(0, fileName.LastIndexOf('\\')));
            }

            // False means every SYSTEM datafile was on a file-system path.
            return false;
        }
        private void Exec()
        {
            BvoraMain.Main(this.mParam);
        }
    }

    #region OracleCtrlParam
    public class OracleCtrlParam : IOracleConnectParam
    {
        public string ServerName { get; set; }
        public string OS_User { get; set; }
        public string OS_PW { get; set; }
        public string OraclePortNo { get; set; }
        public string InstanceName { get; set; }
        public bool UseOriginalPath { get; set; }
        public bool IsRac { get; set; }
        public string RacServiceName { get; set; }
        public string OracleUser { get; set; }
        public string OraclePW { get; set; }
        public bool IsEnableConnectionStr { get; set; }
        public string ConnectionStr { get; set; }
        public ALog.Domain.Common.OS_TYPE OSType { get; set; }
        public bool IsCDB { get; set; }
        public string PdbName { get; set; }
        public string DbName { get; set; }
        public bool IsEnableOleDbConnectionPool { get; set; } 
        public ALog.Domain.Common.IInternalLog mLogger { get; set; }
        public ALog.Domain.LogTargets.Oracle.Collector.Common.FtpInfo mFtpInfo = null;

        /// <summary>
        /// At long.MaxValue no size can exceed the threshold, so alerts stay off until these values
        /// are lowered.
        /// </summary>
        public long UsedByte_YellowLevel = long.MaxValue;
        public long UsedByte_RedLevel = long.MaxValue;

        public DateTime fmtdate;

        public ALog.Domain.LogTargets.Oracle.Collector.Common.TargetDb targetdb = new ALog.Domain.LogTargets.Oracle.Collector.Common.TargetDb();
        public string execmode = null;
        public string serverInstance = null;

        public OracleCtrlParam()
        {
            mLogger = ALog.Domain.Common.InternalLog.GetLogger();
            this.IsEnableOleDbConnectionPool = true;
        }

        public void Param_Initialize()
        {
            // Must run before the checks. It also throws ArgumentException for an unknown FTP type
            // or a missing host, port, user or password.
            serverInstance = this.ServerName + "\\" + this.InstanceName;

            AlogDbConfig.CheckFtpItems(targetdb, mFtpInfo);
        }
    }
    #endregion OracleCtrlParam

}
