/*
 * Decides whether audit data growth has crossed the configured byte thresholds. Both checks read
 * the SYSTEM tablespace usage over a short-lived database connection. Bvora_ExecuteCheck adds the
 * total size of the remote trace folder, obtained over FTP or SFTP.
 * Bvora_ExecuteCheck_SystemDiskSpace uses the tablespace figure alone. Red is tested before
 * yellow, so the more severe alert wins.
 */
using System;
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using ALog.Domain.LogTargets.Oracle.Collector.DB;

namespace ALog.Domain.LogTargets.Oracle.Ctrl
{
    public static class BvoraExecutecheckSt
    {
        public static Result_ExecuteCheck Bvora_ExecuteCheck(OracleCtrlParam param)
        {
            Result_ExecuteCheck retval = Result_ExecuteCheck.NO_ALERT;
            ALog.Domain.Common.Data.Oracle.DbSupprt dbSupprt = new ALog.Domain.Common.Data.Oracle.DbSupprt(param, param.mLogger);
            long systemTableSpaceSize = 0;
            // The connection is closed in finally even if the query throws, and it is closed
            // before the FTP step starts.
            try
            {
                dbSupprt.connect();
                AlogDbCntl dbCntl = new AlogDbCntl(param, dbSupprt);

                systemTableSpaceSize = dbCntl.GetSystemTableSpaceUseByte();
            }
            finally
            {
                dbSupprt.disconnect();
            }

            // Requires param.mFtpInfo to be set, since its values go straight into the client.
            ALog.Domain.Common.FtpRequest.FtpClient ftpClient = new ALog.Domain.Common.FtpRequest.FtpClient(
                                      param.mFtpInfo.hostname
                                      , param.mFtpInfo.PortNo
                                      , param.mFtpInfo.User
                                      , param.mFtpInfo.PW
                                      , param.mFtpInfo.RemoteDir
                                      , param.mFtpInfo.FtpType
                                      , param.mLogger
                                      , 300
                                      );
            string instanceName = "";
            // With UseOriginalPath the folder name is empty. Otherwise it is the upper-cased
            // instance name, or the RAC service name for RAC.
            if (param.UseOriginalPath == false)
                instanceName = param.IsRac == false ? param.InstanceName.ToUpper() : param.RacServiceName.ToUpper();


            long size;
            ftpClient.GetAllFileSize(instanceName, out size);

            // A threshold of zero or less disables that level, and the sum must exceed it
            // strictly. E.g. red 1000, folder 600 and tablespace 500 give 1100 > 1000, so
            // RED_ALERT.
            if (param.UsedByte_RedLevel > 0 && param.UsedByte_RedLevel < (long)(size + systemTableSpaceSize))
            {
                param.mLogger.Info("red_size:{0}  foldersize:{1}  systemTableSpaceSize:{2}", param.UsedByte_RedLevel, size, systemTableSpaceSize);
                retval = Result_ExecuteCheck.RED_ALERT;
            }
            else if (param.UsedByte_YellowLevel > 0 && param.UsedByte_YellowLevel < (long)(size + systemTableSpaceSize)) 
            {
                param.mLogger.Info("Yellow_size:{0}  foldersize:{1}  systemTableSpaceSize:{2}", param.UsedByte_YellowLevel, size, systemTableSpaceSize);
                retval = Result_ExecuteCheck.YELLOW_ALERT;
            }

            return retval;
        }

        public static Result_ExecuteCheck Bvora_ExecuteCheck_SystemDiskSpace(OracleCtrlParam param)
        {
            Result_ExecuteCheck retval = Result_ExecuteCheck.NO_ALERT;
            ALog.Domain.Common.Data.Oracle.DbSupprt dbSupprt = new ALog.Domain.Common.Data.Oracle.DbSupprt(param, param.mLogger);
            long systemTableSpaceSize = 0;
            try
            {
                dbSupprt.connect();
                AlogDbCntl dbCntl = new AlogDbCntl(param, dbSupprt);

                systemTableSpaceSize = dbCntl.GetSystemTableSpaceUseByte();
            }
            finally
            {
                dbSupprt.disconnect();
            }


            // Same threshold rules as Bvora_ExecuteCheck, applied to the tablespace size only.
            if (param.UsedByte_RedLevel > 0 && param.UsedByte_RedLevel < (long)systemTableSpaceSize)
            {
                param.mLogger.Info("red_size:{0}  systemTableSpaceSize:{1}", param.UsedByte_RedLevel, systemTableSpaceSize);
                retval = Result_ExecuteCheck.RED_ALERT;
            }
            else if (param.UsedByte_YellowLevel > 0 && param.UsedByte_YellowLevel < (long)systemTableSpaceSize)
            {
                param.mLogger.Info("Yellow_size:{0}  systemTableSpaceSize:{1}", param.UsedByte_YellowLevel, systemTableSpaceSize);
                retval = Result_ExecuteCheck.YELLOW_ALERT;
            }

            return retval;
        }
    }
}
