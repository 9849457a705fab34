/*
 * Reads one slice result from a groonga JSON response as a data reader. The constructor takes the
 * slice name from the first slices[...] parameter and looks it up at rtnData[1][1][name]. It
 * parses the total hit count from the first element and passes the array to the base Initialize,
 * which is told that two leading elements are not records.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public class GrnSliceDataReader : GrnDataReaderBase
    {
        /// <summary>
        /// ヒットした総件数
        /// </summary>
        public int CountOfAllGroupsHit { get; private set; }

        /// <summary>
        /// データリーダを初期化します。
        /// </summary>
        /// <param name="param">パラメータ</param>
        /// <param name="rtnData">読み込んだJSONファイル</param>
        public GrnSliceDataReader(Dictionary<string, string> param, dynamic rtnData) : base(new GrnDataReaderBaseImpJsonImplementation())
        {
            //slicesで指定した場合
            if (param.Any(x => x.Key.StartsWith("slices[")))
            {
                // For a key such as slices[recent].filter, the lazy group yields recent. Without
                // any slices[...] key nothing is initialized and the count stays 0.
                var patternDrilldownKey = new Regex(@"slices\[(.*?)\].*");
                var key = patternDrilldownKey.Replace(param.First(x => x.Key.StartsWith("slices[")).Key, "$1");
                InitializeForDefault(rtnData, key);
            }
        }
        /// <summary>
        /// データリーダを初期化する。
        /// </summary>
        /// <param name="rtnData">読み込んだJSONファイル</param>
        private void InitializeForDefault(dynamic rtnData, string key)
        {
            {
                var data = (JArray)rtnData[1][1][key];
                // int.Parse throws if this element does not hold an integer.
                CountOfAllGroupsHit = int.Parse(((JArray)data[0])[0].ToString());
                Initialize(data, GetCountOfRecordsActuallyTaken(data), 2);
            }
        }
        /// <summary>
        /// データリーダに格納されているレコード（カラム名カラム情報を除く）の数を取得します。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private int GetCountOfRecordsActuallyTaken(JArray data)
        {
            // The count is clamped at 0, so an array with fewer than two elements reports no
            // records.
            return data.Count - 2 >= 0 ? data.Count - 2 : 0;
        }
    }
}
