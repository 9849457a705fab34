/*
 * Helpers for the Oracle directory check. One writes the check file into the check directory
 * object through generated PL/SQL, and the other drops that directory object. Both run on the
 * given DbSupprt session with the fixed names from OraAuditConst.
 */
using ALog.Domain.Common.Data.Oracle;
using ALog.Domain.LogTargets.Oracle.Auditor.Common;
using ALog.Domain.LogTargets.Oracle.Auditor.Query;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Execute
{
    /// <summary>
    /// ORACLE上でのディレクトリ作成チェックの部品
    /// </summary>
    public static class ExecuteCheckDirSt
    {
        /// <summary>
        /// 確認用ディレクトリオブジェクトに確認ファイルを書く
        /// </summary>
        /// <param name="dbs">DBセッションハンドラー</param>
        public static void CreateFile(DbSupprt dbs)
        {
            // Uses the same directory object name that DeleteOracleDir drops, so the two calls
            // pair up.
            dbs.excuteNonQuery(QueryGeneratorSt.createQuery_CreateFile_PL_SQL(OraAuditConst.DIR_OBJ_NAME_CHK, OraAuditConst.FILE_NAME_CHK));
        }

        /// <summary>
        /// 確認用ディレクトリオブジェクトを削除する
        /// </summary>
        /// <param name="dbs">DBセッションハンドラー</param>
        public static void DeleteOracleDir(DbSupprt dbs)
        {
            dbs.excuteQuery(QueryGeneratorSt.DropDirectory(OraAuditConst.DIR_OBJ_NAME_CHK));
        }
    }
}
