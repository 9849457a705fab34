/*
 * Looks up one Oracle setting by name: the name is quote-escaped into a SELECT on V$PARAMETER or
 * nls_database_parameters, passed to the DbSupprt given to the constructor, and the first cell is
 * returned as text.
 */
using System.Data;
using ALog.Domain.Common.Data.Oracle;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Query
{
    public class DbParameter
    {
        private DbSupprt mDbs;

        public DbParameter(DbSupprt dbs)
        {
            mDbs = dbs;
        }

        public string ConstructSelectParameter(string parameter)
        {
            var query = "SELECT VALUE FROM V$PARAMETER WHERE NAME = '" + EscapeLiteral(parameter) + "';";
            return ConstructSelect(query);
        }
        public string ConstructSelectParameterNls(string parameter){
            var query = "SELECT VALUE FROM nls_database_parameters WHERE PARAMETER = '" + EscapeLiteral(parameter) + "';";
            return ConstructSelect(query);
        }
        private string ConstructSelect(string query)
        {
            DataTable dt = mDbs.excuteQuery(query);
            // Reads only row 0, column 0. An empty result makes Rows[0] throw, and a DBNull cell
            // becomes an empty string.
            return dt.Rows[0].ItemArray[0].ToString();
        }

        private static string EscapeLiteral(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

    }
}
