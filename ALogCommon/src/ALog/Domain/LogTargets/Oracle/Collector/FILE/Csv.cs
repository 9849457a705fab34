/*
 * Builds one CSV line from a fixed-size record. The record is created with a slot count, its slots
 * are filled by index, and then they are joined with commas, quoting fields where needed.
 */
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using System;

namespace ALog.Domain.LogTargets.Oracle.Collector.FILE
{
    public static class Csv
    {
        /*
         * CSVファイルレコード操作
         */
        public static CsvRec CsvRec_Create(int itemcount)
        {
            var csvrec = new CsvRec();
            csvrec.itemcount = itemcount;
            csvrec.itemlist = new String[itemcount];
            return csvrec;

        }
        /// <summary>
        /// An index at or past itemcount returns false, and a negative index throws from the array.
        /// A null str leaves the slot null, which later becomes an empty field.
        /// </summary>
        public static Boolean CsvRec_SetItem(CsvRec csvrec, int index, String str)
        {
            if (index >= csvrec.itemcount)
                return false;


            if (csvrec.itemlist[index] != null)
            {
                csvrec.itemlist[index] = null;
            }

            if (str != null)
            {
                csvrec.itemlist[index] = str;
            }
            return true;
        }
        /// <summary>
        /// strlist must hold at least itemcount entries; extra entries are ignored.
        /// </summary>
        public static void CsvRec_SetItems(CsvRec csvrec, String[] strlist)
        {
            int loopcnt;
            for (loopcnt = 0; loopcnt < csvrec.itemcount; loopcnt++)
            {
                if (Csv.CsvRec_SetItem(csvrec, loopcnt, strlist[loopcnt]) == false)
                    return;
            }
        }

        /// <summary>
        /// Null slots give empty fields. Fields with a comma, quote, CR or LF are quoted, with
        /// inner quotes doubled; e.g. x, null, y,z and a"b give x,,"y,z","a""b".
        /// </summary>
        public static void CsvRec_CsvLineGet(CsvRec csvrec, out String csvline)
        {
            int loopcnt;
            int maxcsvsize = 0;
            csvline = "";


            for (loopcnt = 0; loopcnt < csvrec.itemcount; loopcnt++)
            {
                var item = csvrec.itemlist[loopcnt];
                if (loopcnt > 0)
                    csvline += ",";

                if (item == null)
                    continue;

                if (item.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                    item = "\"" + item.Replace("\"", "\"\"") + "\"";

                maxcsvsize += item.Length + 1;

                csvline += item;

            }

        }

    }
}
