using System.Collections.Generic;
using ALog.Domain.Common;

namespace ALog.Domain.LogTargets.Common.Collector
{
    /// <summary>
    /// イベントログ収集のセッティング
    /// </summary>
    public class EventLogCollectSetting //-- value object的なやつ。option object
    {
        /// <summary>
        /// Windows Event Log名
        /// </summary>
        /// <remarks>
        /// イベントログファイル名の算出に使用している
        /// </remarks>
        public string LogName
        {
            get;
            private set;
        }

        /// <summary>
        /// Window Event LogのEvent Id Windows Event Log名 と Event Idで一意になる
        /// <seealso cref="http://msdn.microsoft.com/en-us/library/windows/desktop/aa363738(v=vs.85).aspx" >Filtering with EvtQuery and EvtNext </see>
        /// </summary>
        /// <remarks>
        /// クエリの生成に使用する
        /// </remarks>
        public List<EventLogProviderValue> LogProviderValues
        {
            get;
            private set;
        }

        /// <summary>
        /// イベントログのエクスポーター
        /// </summary>
        /// <remarks>
        /// イベントログファイルのExportに使用している
        /// </remarks>
        public IEventLogExporter Expoter
        {
            get;
            private set;
        }

        public EventLogCollectSetting(string logName, List<EventLogProviderValue> values, IEventLogExporter expoter)
        {
            LogName = logName; LogProviderValues = values; Expoter = expoter;
        }
    }
}
