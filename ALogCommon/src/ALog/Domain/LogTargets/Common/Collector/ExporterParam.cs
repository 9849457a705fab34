/*
 * Carries what one event log export needs, from the caller to an exporter: target name, session,
 * access path and flags, setting and cursors.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Win32;
using Evt = ALog.Domain.Common.Win32.EventLogAPI;

namespace ALog.Domain.LogTargets.Common.Collector
{
    public class ExporterParam
    {
        /// <summary>
        /// 別サーバーからの取得時に一時保存するファイル名のフルパス(サーバに強制的にアクセスされている論理ドライブのパスならなんでも。)
        /// </summary>
        /// <remarks>
        /// ファイルに対する資料は以下
        /// http://www.microsoft.com/downloads/ja/details.aspx?FamilyID=4971c22a-19b1-4a8a-8f7a-c7b0942b3c80&displaylang=ja
        /// </remarks>
        public string ExportFileName;

        public EventLogSession Session;
        public string AccessPath;
        public Evt.EventExportLogFlags ExportFlags;

        public EventLogCollectSetting Setting;
        public EventLogCursol StartPosition;
        public EventLogCursol EndPosition;
        public EventLogCursol LastPosition;
        public string LogName;

        public ExporterParam()
        {
        }

        /// <summary>
        /// Copies field by field. The setting and cursor objects are shared with the source, not
        /// cloned, so changing a cursor's properties shows through both.
        /// </summary>
        public ExporterParam(ExporterParam param)
        {
            ExportFileName = param.ExportFileName;
            Session = param.Session;
            AccessPath = param.AccessPath;
            ExportFlags = param.ExportFlags;
            Setting = param.Setting;
            StartPosition = param.StartPosition;
            EndPosition = param.EndPosition;
            LastPosition = param.LastPosition;
            LogName = param.LogName;
        }


        /// <summary>
        /// Tests for exact equality with the channel flag, not for a set bit.
        /// </summary>
        public bool IsChannelAccess()
        {
            return ExportFlags == Evt.EventExportLogFlags.EvtExportLogChannelPath;
        }
    }
}
