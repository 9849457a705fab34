using System;
using System.Collections.Generic;
using System.Text;
using ALog.Domain.Common;
using ALog.Domain.Common.Data.Oracle;
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using ALog.Domain.LogTargets.Oracle.Collector.DB;
using ALog.Domain.LogTargets.Windows;
using ALog.Domain.LogTargets.Common.Collector;

namespace ALog.Domain.LogTargets.Oracle.Collector
{
    /// <summary>
    /// Parameter Object Class
    /// </summary>
    public class OraGetParam : IOracleConnectParam
    {
        public OraGetParam()
        {
            IsEnableOleDbConnectionPool = true;
            AutoDeleteAdxTxtFile = true;
            mLogger = InternalLog.GetLogger();
            delngFiles = new List<string>();
        }
        // Input Parameters
        public OS_TYPE OSType { get; set; }         //OS Type

        public TRACE_OUT_TYPE TraceOutType { get; set; }      //The echo of the trace file

        public string DBVersion { get; set; }       //DB Version

        public string CharacterSet { get; set; }    //Character Set

        public string ServerName { get; set; }          //Server Name

        public string ServerId { get; set; }            //Server Id

        public string ServerNo   //Server No
        {
            get
            {
                return ServerId.Substring(0, ServerId.IndexOf('_'));
            }
        }

        public string TaskId { get; set; }              //Task Id

        //Oracle Parameter Part
        public string OraclePortNo { get; set; }        //Oracle Port Number (Unused)

        public string InstanceName { get; set; }        //Instance Name

        public bool IsRac { get; set; }                 //RAC or not

        public string RacServiceName { get; set; }      //RAC Service name

        public string OracleUser { get; set; }          //Oracle User Name

        public string OraclePW { get; set; }            //Oracle Pass Word

        public bool IsEnableConnectionStr { get; set; } //Enable Connection specified by DB name

        public string ConnectionStr { get; set; } //Connection string specified by DB name

        //File Output Part
        public string OutDir { get; set; }          //Output Directory Path
        public string SystemFolderPath { get; set; }//lib directory Path
        public string TempDir { get; set; }         //Temp Directory Path
        public string InDir = null;                 //input Directory Path
        public bool IsEnableOleDbConnectionPool { get; set; }//Use connection pooling : true
        public bool AutoDeleteAdxTxtFile { get; set; }              //Delete .txt file (each confirmation proc)
        public bool IsCDB { get; set; }             //Whether CDB Oracle database is true
        public string PdbName { get; set; }         //PDB name
        public string DbName { get; set; }          //CDB name

        //Set on the Configuration File
        public CollectionType CollectionType { get; set; }
        public string Domain { get; set; }              //Domain
        public string OS_User { get; set; }             //User
        public string OS_PW { get; set; }               //Password
        public ProcessTimeSpan ArchivedRawLogRetentionPeriod { get; set; }

        //Checked value of the database table
        public FtpInfo mFtpInfo = null;                 //Class for FTP Parameter Retention

        //Confirmed value of server environment
        public string DBID = null;                      //DB Id
        public string GUID = null;                      //GUID of CDB
        public TargetDb Targetdb = new TargetDb();      //Object Class for target DB storage
        public string serverInstance = null;            //Server name + Instansh name
        public string InstanceNo = null;                //Instance number
        public IInternalLog mLogger { get; set; }        //Logger

        public string TergetDb_SystemDate = null;       //Collection target DB system date
        public DateTime SysDate;
        public DateTime fmtdate;

        //Enc used
        public Encoding SystemEnc = Encoding.GetEncoding("UTF-8");           //Encoding for Alog systems (using Alog) 
        public OracleCharacterSet Enc = null;                                //Character Encoding

        //File name related
        //File name(including full path)
        #region Unify first 2009/09/05 add, 2009/09/16 change
        //Seek file (The file include the last processing log in oracle)
        public string seekfile;
        public string seekfile_rn;
        public string seekfile_wk;

        //Traceファイル
        public string body;
        public string fmtbody;

        //Trace file (audit function used version) Merge by CUT file processing
        public string cuttracefile_wk_body;
        public string cuttracefile_wk;
        public int cuttracefileno;

        //delng file
        public string delngfile;
        public string delngfile_wk;
        public List<String> delngFiles;

        //outfile
        public string outtracefile_wk_body;
        public string outtracefile_wk;
        public int outtracefileno;

        public string auttracefile_wk_body;
        public string auttracefile_wk;
        public int auttracefileno;

        //session file
        public string sesfile_wk_temppath;
        public string sesfile_elogpath;     //ALogC ——> ALogX change changed
        #endregion

        //オプション・フラグ
        public bool CheckPrivsForSysAudDel;

        //Cancelable Status
        public ITaskContext TaskContext { get; set; } = new NullTaskContext();

        //Windows Event Log Collector
        public ALog.Domain.Common.IUnitOfWorkFactory statusUowFactory;
        public WindowsLogCollectionStatus CollectionStatus;
        public CollectorManager ElogCollector;
        public List<String> EvtFileList;

        public void Param_Initialize()
        {
            if(ServerName == null)
            {
                throw new ArgumentException();
            }

            if (InstanceName == null)
            {
                throw new ArgumentException();
            }

            if (OutDir == null)
            {
                throw new ArgumentException();
            }

            if (OracleUser == null)
            {
                throw new ArgumentException();
            }

            if (OraclePW == null)
            {
                throw new ArgumentException();

            }

            if (mFtpInfo != null && mFtpInfo.PortNo == null)
            {
                throw new ArgumentException();

            }

            serverInstance = ServerName + "\\" + InstanceName;
            Targetdb.verid = AlogDbConfig.GetFormatVerId(DBVersion);
            if (!IsRac) RacServiceName = "";
            AlogDbConfig.CheckFtpItems(Targetdb, mFtpInfo);
        }
    }
}
