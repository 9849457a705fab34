/*
 * Lists tables, checks whether a named object exists, and fetches an object's inspection data.
 * Each method sends one command through AccessServer. GetTables and ObjectInspect throw with the
 * server's message on a non-zero return code, while ExistsObject leaves that interpretation to
 * ReturnBoolData.
 */
using System;
using System.Collections.Generic;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public partial class GrnCommand
    {
        public List<string> GetTables()
        {
            // table_list takes no parameters, so an empty POST body is sent.
            var res = AccessServerNonParameter("table_list");

            if (res[0][0] != 0)
            {
                throw new Exception(res[0][3]);
            }

            List<string> tableNames = new List<string>();
            bool header = true;
            // The first entry of the body is a header describing the columns of the following
            // rows, so it is skipped. Each later row contributes its second field.
            foreach (var item in res[1])
            {
                if (header == true)
                {
                    header = false;
                    continue;
                }

                tableNames.Add(item[1].ToString());
            }

            return tableNames;
        }

        public bool ExistsObject(string tableName)
        {
            var param = ConvertSingleParam("name", tableName);
            // The default ten-minute timeout applies.
            var res = AccessServer("object_exist", param);

            return (ReturnBoolData(res, "ExistsObject"));
        }

        private dynamic ObjectInspect(string objName)
        {
            var param = ConvertSingleParam("name", objName);
            var res = AccessServer("object_inspect", param);

            if (res[0][0] != 0)
            {
                throw new Exception(res[0][3]);
            }

            // Only the body is returned; callers index it as a JSON object, as
            // GetColumnValueTypeName does.
            return res[1];
        }
    }
}
