/*
 * Works out Oracle container names and identifiers through DbSupprt queries. CheckCDB switches to
 * the root container and confirms that the session reports CDB$ROOT. GetDbName picks the name used
 * for a database, and GetDBID_GUID_fromCDB reads a container's DBID and GUID from V$CONTAINERS.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace ALog.Domain.Common.Data.Oracle
{
    public static class DbContainerSt
    {
        //DB名の取得
        public static string GetDbName(string InstanceName, bool IsCDB, string pdbName)
        {
            // Example: a CDB with PdbName "pdb1" gives "PDB1", a CDB with no PdbName gives
            // "CDB$ROOT", and a non-CDB instance "orcl" gives "ORCL".
            if (IsCDB)
            {
                if (string.IsNullOrEmpty(pdbName))
                {
                    return "CDB$ROOT";
                }
                else
                {
                    return pdbName.ToUpper();
                }
            }
            else
            {
                return InstanceName.ToUpper();
            }
        }

        //現在のPDBを取得
        public static string GetCurrentPdb(DbSupprt mDbs)
        {
            DataTable dt;

            string nowPdb;

            try
            {
                dt = mDbs.excuteQuery("SELECT SYS_CONTEXT('userenv', 'con_name') FROM dual;");

                nowPdb = dt.Rows[0].ItemArray[0].ToString();
            }
            catch
            {
                // A failed query or a result with no rows gives an empty string instead of an
                // exception.
                nowPdb = "";
            }

            return nowPdb;
        }

        ///<summary>
        ///CDBであることのチェック(Alter sessionコマンドが使えるため)
        ///</summary>
        public static bool CheckCDB(DbSupprt mDbs)
        {
            string nowPdb = "";

            try
            {
                //alter session set container=CDB$ROOT;(ルートコンテナに切り替え)
                mDbs.AlterSession("CDB$ROOT");

                //show cdb container;(CDBか確認 NONE以外であれば確実にCDB)
                //select sys_context ('userenv', 'con_name') from dual;(アサインされているコンテナ名を取得 運用中にコンテナ切り替えしても対応する)
                nowPdb = GetCurrentPdb(mDbs);
            }
            catch
            {
            }

            // Any failure leaves nowPdb empty, so the result is false and no exception is raised.
            return nowPdb.ToUpper().Equals("CDB$ROOT");
        }

        ///<summary>
        ///コンテナ名からDBIDとGUIDを取得
        ///</summary>
        public static void GetDBID_GUID_fromCDB(DbSupprt mDbs, string dbName, out string dbid, out string guid)
        {
            DataTable dt;

            // Only the part before the first dot is used, so "PDB1.DOMAIN" becomes "PDB1", and
            // single quotes are doubled inside the literal; when no row matches, Rows[0] throws to
            // the caller.
            dt = mDbs.excuteQuery($"SELECT DBID, RAWTOHEX(GUID) FROM V$CONTAINERS WHERE NAME = '{dbName.Split('.')[0].Replace("'", "''")}';");

            dbid = dt.Rows[0].ItemArray[0].ToString();
            guid = dt.Rows[0].ItemArray[1].ToString();
        }

    }
}
