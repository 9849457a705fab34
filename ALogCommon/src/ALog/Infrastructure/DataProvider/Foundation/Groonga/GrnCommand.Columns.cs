/*
 * Asks the Groonga server about a table's columns, sending one named parameter per command.
 * GetColumns collects names from column_list. ExistsColumn passes the name "table.column" to
 * object_exist and reads the boolean through ReturnBoolData.
 */
using System;
using System.Collections.Generic;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary> Groonga操作コマンド処理クラス </summary>
    public partial class GrnCommand
    {
        #region カラム情報取得

        /// <summary>
        /// カラム一覧を取得する。
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <returns>指定テーブルのカラム情報</returns>
        public List<string> GetColumns(string tableName)
        {
            string param = this.ConvertSingleParam("table", tableName);
            dynamic list = this.AccessServer("column_list", param, 600000);
            // A non-zero status code throws with the server's error message from the fourth header
            // field.
            if (list[0][0] != 0)
            {
                throw new Exception(list[0][3]);
            }
            var columnList = new List<string>();
            bool isFirst = true;
            foreach (var column in list[1])
            {
                // The first element of the list is a header describing the fields rather than a
                // column, so it is skipped.
                if (isFirst)
                {
                    isFirst = false;
                    continue;
                }
                // The second field of each row holds the column name.
                columnList.Add(column[1].ToString());
            }

            return columnList;
        }

        #endregion //カラム情報取得

        #region カラム有無確認

        /// <summary>
        /// カラムの存在有無を確認する。
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="columnName">カラム名</param>
        /// <returns>指定テーブルのカラムが存在するかどうか</returns>
        public bool ExistsColumn(string tableName, string columnName)
        {
            string param = this.ConvertSingleParam("name", tableName + "." + columnName);
            dynamic res = this.AccessServer("object_exist", param, 600000);
            return this.ReturnBoolData(res, "ExistsColumn");
        }

        #endregion //カラム有無確認

    }
}
