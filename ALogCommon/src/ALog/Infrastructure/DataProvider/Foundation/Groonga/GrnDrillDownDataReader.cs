/*
 * Wraps one drilldown result from a groonga JSON response as a data reader. Each constructor works
 * out which drilldown result to read. A plain drilldown result is read directly at rtnData[1][1],
 * while keyed and aliased ones are looked up by name at rtnData[1][1][key]. Both paths parse the
 * total group count from the first element and hand the array to the base Initialize, which is
 * told that two leading elements are not records.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// groonga drilldownサーチで取得したデータのデータリーダ。
    /// </summary>
    public class GrnDrillDownDataReader : GrnDataReaderBase
    {
        /// <summary>
        /// Total number of groups the drilldown matched, read from data[0][0]. It stays 0 if the
        /// second constructor finds none of the drilldown parameter forms.
        /// </summary>
        public int CountOfAllGroupsHit { get; private set; }

        /// <summary>
        /// データリーダを初期化します。
        /// </summary>
        /// <param name="key">ドリルダウンキー</param>
        /// <param name="param">パラメータ</param>
        /// <param name="rtnData">読み込んだJSONファイル</param>
        public GrnDrillDownDataReader(string key, Dictionary<string, string> param, dynamic rtnData) : base(new GrnDataReaderBaseImpJsonImplementation())
        {
            InitializeForMultiColumns(rtnData, key);
            return;
        }

        /// <summary>
        /// データリーダを初期化します。
        /// </summary>
        /// <param name="param">パラメータ</param>
        /// <param name="rtnData">読み込んだJSONファイル</param>
        public GrnDrillDownDataReader(Dictionary<string, string> param, dynamic rtnData) : base(new GrnDataReaderBaseImpJsonImplementation())
        {
            // A plain drilldown key is checked before any drilldown[...] or drilldowns[...] key.
            // If none of the three forms is present, nothing is initialized.
            if (param.ContainsKey("drilldown"))
            {
                //drilldownで単一指定した場合
                InitializeForDefault(rtnData);
            }
            else if (param.Any(x => x.Key.StartsWith("drilldown[")))
            {
                //drilldown[key]で指定した場合
                var patternDrilldownKey = new Regex(@"drilldown\[(.*?)\].*");
                // The lazy group captures the text inside the first brackets and the trailing .*
                // swallows the rest, so a key such as drilldown[tag].keys becomes tag. If there
                // are several such keys, the first one the dictionary enumerates is used.
                var key = patternDrilldownKey.Replace(param.First(x => x.Key.StartsWith("drilldown[")).Key, "$1");
                InitializeForMultiColumns(rtnData, key);
            }
            else if (param.Any(x => x.Key.StartsWith("drilldowns[")))
            {
                //drilldowns[alias]で指定した場合
                var patternDrilldownKey = new Regex(@"drilldowns\[(.*?)\].*");
                var key = patternDrilldownKey.Replace(param.First(x => x.Key.StartsWith("drilldowns[")).Key, "$1");
                InitializeForMultiColumns(rtnData, key);
            }
        }
        /// <summary>
        /// データリーダを初期化する(JSONの構造が[トータル件数」,[],[]の場合)
        /// </summary>
        /// <param name="rtnData">読み込んだJSONファイル</param>
        private void InitializeForDefault(dynamic rtnData)
        {
            {
                var data = (JArray)rtnData[1][1];
                CountOfAllGroupsHit = int.Parse(((JArray)data[0])[0].ToString());
                Initialize(data, GetCountOfRecordsActuallyTaken(data), 2);
            }
        }
        /// <summary>
        /// データリーダを初期化する(JSONの構造が、[トータル件数] ,列情報, []の場合)
        /// </summary>
        /// <param name="rtnData">読み込んだJSONファイル</param>
        private void InitializeForMultiColumns(dynamic rtnData, string key)
        {
            {
                var data = (JArray)rtnData[1][1][key];
                // int.Parse throws if the first element of the first entry is not an integer.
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
            // The first two elements are not records. For example, 5 elements give 3, and an array
            // of 0 or 1 element gives 0 rather than a negative count.
            return data.Count - 2 >= 0 ? data.Count - 2 : 0;
        }

    }
}
