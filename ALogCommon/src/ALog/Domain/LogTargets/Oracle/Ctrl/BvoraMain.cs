/*
 * Runs one control action over a single Oracle connection, chosen by param.execmode. "stop" calls
 * Bvora_ExecuteStop, "dbcheck" reads the server time and discards it, and any other value only
 * connects and disconnects. Param_Initialize runs first, so invalid FTP settings throw before any
 * connection is made.
 */
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using ALog.Domain.Common.Data.Oracle;
using ALog.Domain.LogTargets.Oracle.Collector.DB;

namespace ALog.Domain.LogTargets.Oracle.Ctrl
{
    public static class BvoraMain
    {
        public static void Main(OracleCtrlParam param)
        {
            param.Param_Initialize();

            ALog.Domain.Common.Data.Oracle.DbSupprt dbSupprt = new ALog.Domain.Common.Data.Oracle.DbSupprt(param, param.mLogger);
            try
            {
                dbSupprt.connect();

                if (param.execmode == "stop")
                    BvoraExecutestopSt.Bvora_ExecuteStop(dbSupprt);
                else if (param.execmode == "dbcheck")
                {
                    AlogDbCntl dbCntl = new AlogDbCntl(param, dbSupprt);
                    dbCntl.GetServerTime();
                }
            }
            finally
            {
                dbSupprt.disconnect();
            }
        }
    }
}
