/*
 * Holds the Windows event log collector options and picks the exporter that matches the chosen
 * export format. By default limited event-ID collection is off and output is Evtx.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;
using ALog.Domain.LogTargets.Common.Collector;

namespace ALog.Domain.LogTargets.Windows
{
    [Serializable]
    [DataContract]
    public class WindowsLogTargetCollectorConfig
    {
        [DataMember]
        [BoolOptionSchema(Label = AppTextID.MessageToAdmin_Options_EnableLimitedEIDCollection, Help = AppTextID.MessageToAdmin_Options_EnableLimitedEIDCollection_Help)]
        public bool LimitedEIDCollectionEnabled { get; set; }

        [DataMember]
        [EnumOptionSchema(Label = AppTextID.MessageToUser_TargetOptions_EventLogExportFormat)]
        public WindowsEventLogExportType ExportType { get; set; }

        public WindowsLogTargetCollectorConfig()
        {
            this.LimitedEIDCollectionEnabled = false;
            this.ExportType = WindowsEventLogExportType.Evtx;
        }

        /// <summary>
        /// Static and shared by all instances. Each factory builds a new exporter on every call, so
        /// successive calls to GetEventLogExpoter never return the same exporter instance.
        /// </summary>
        [NonSerialized]
        static readonly Dictionary<WindowsEventLogExportType, Func<IEventLogExporter>> exporterMap = new Dictionary<WindowsEventLogExportType, Func<IEventLogExporter>>
        {
            { WindowsEventLogExportType.Evtx, () => new EvtxEventLogExporter() },
            { WindowsEventLogExportType.Tsv, () => new TsvEventLogExporter() },
        };

        /// <summary>
        /// An ExportType missing from the map, such as a value cast from an out-of-range number, is
        /// logged and falls back to the Evtx exporter instead of throwing.
        /// </summary>
        public IEventLogExporter GetEventLogExpoter()
        {
            Func<IEventLogExporter> factoryMethod;
            if (!exporterMap.TryGetValue(this.ExportType, out factoryMethod))
            {
                InternalLog.GetLogger().Info("Log expoter could not be found. Try to export as Evtx format. [Format:{0}]", this.ExportType.ToString());
                factoryMethod = exporterMap[WindowsEventLogExportType.Evtx];
            }

            return factoryMethod();
        }
    }
}
