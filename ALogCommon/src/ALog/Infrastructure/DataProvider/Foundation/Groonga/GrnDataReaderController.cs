/*
 * Splits a Groonga response into readers for the normal, drilldown and slice results. The
 * dynamic-response constructor builds all three after a status check. The record-batch constructor
 * builds only the normal reader and an empty drilldown dictionary, so SliceDataReader stays null
 * there.
 */
using ALog.Domain.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public class GrnDataReaderController
    {
        /// <summary>
        /// 通常出力結果へのデータリーダー取得
        /// </summary>
        public GrnNormalDataReader NormalDataReader { get; }

        /// <summary>
        /// ドリルダウン出力結果へのデータリーダー取得
        /// </summary>
        public GrnDrillDownDataReader DrillDownDataReader { get => DrillDownDataReaders.FirstOrDefault().Value; }

        /// <summary>
        /// drilldownパラメータの条件分下記辞書変数にデータが格納されています。
        /// ドリルダウン出力（キーを複数指定すると複数のドリルダウンが同時に行われます。その結果、通常の結果と複数のドリルダウンの結果が同時に出力されます。キーは出力形式に反映されません）
        /// </summary>
        public Dictionary<string, GrnDrillDownDataReader> DrillDownDataReaders { get; private set; }

        /// <summary>
        /// スライス出力結果へのデータリーダー
        /// </summary>
        public GrnSliceDataReader SliceDataReader { get; }

        public GrnDataReaderController(string command, Dictionary<string, string> param, dynamic rtnData)
        {
            // A nonzero status at rtnData[0][0] throws with the message at rtnData[0][3] before
            // any reader is built.
            if (GetReturnCode(rtnData) != 0) throw new Exception(GetErrorMessage(rtnData));
            NormalDataReader = new GrnNormalDataReader(command, rtnData);
            InitDrillDownDataReaders(param, rtnData);
            SliceDataReader = new GrnSliceDataReader(param, rtnData);
        }

        public GrnDataReaderController(string command, Dictionary<string, string> param, IEnumerable<GroongaRecordBatch> rtnData)
        {
            NormalDataReader = new GrnNormalDataReader(command, rtnData);
            DrillDownDataReaders = new Dictionary<string, GrnDrillDownDataReader>();
        }

        int GetReturnCode(dynamic rtnData)
        {
            return rtnData[0][0];
        }

        string GetErrorMessage(dynamic rtnData)
        {
            return rtnData[0][3];
        }

        void InitDrillDownDataReaders(Dictionary<string, string> param, dynamic rtnData)
        {
            var reg = new Regex("drilldowns\\[(.*?)\\].*");
            // Keys such as drilldowns[tag].keys and drilldowns[tag].output_columns both reduce to
            // tag, and Distinct keeps ToDictionary from failing on the repeated label.
            var keys = param.Where(pair => pair.Key.StartsWith("drilldowns[")).Select(pair => reg.Replace(pair.Key, "$1")).Distinct();
            DrillDownDataReaders = keys.ToDictionary(key => key, key => new GrnDrillDownDataReader(key, param, rtnData));
        }
    }
}
