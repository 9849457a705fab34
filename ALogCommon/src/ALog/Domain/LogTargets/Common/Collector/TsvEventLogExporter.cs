/*
 * Exports a Windows event log to a UTF-8 TSV file with one line per event. Logs that EventLogAPI
 * reports as core logs go to TsvCoreEventLogExporter. Other logs are queried through the newer
 * event API: each event is rendered to XML and reduced by ConvertXmlToTsvEx to time, provider,
 * keyword, level, event ID, computer and escaped data fields, in the core exporter's
 * TM/PV/KW/LV/ED/CP/DT layout. Events whose XML fails to parse are logged and skipped. The first
 * and last written events become the start and end cursors of the returned WindowsEventLogTsv.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace ALog.Domain.LogTargets.Common.Collector
{
    public class TsvEventLogExporter : EventLogExporterBase, IEventLogExporter
    {
        private readonly TsvCoreEventLogExporter coreEventLogExporter = new TsvCoreEventLogExporter();
        public ExportFileResultEnum Export(ExporterParam param, out IExportedEventLog exportedEventLog)
        {
            if (EventLogAPI.IsCoreEventLog(param.LogName)) {
                return coreEventLogExporter.Export(param, out exportedEventLog);
            }

            return ExportedWithNewApi(param, out exportedEventLog);
        }

        private ExportFileResultEnum ExportedWithNewApi(ExporterParam param, out IExportedEventLog exportedEventLog)
        {
            exportedEventLog = NullExportedEventLog.GetInstance();

            // Invalid positions return Fail, leaving exportedEventLog as the null instance.
            if (!IsValidLog(param.StartPosition, param.EndPosition)) {
                return ExportFileResultEnum.Fail;
            }

            var query = MakeQuery(param.Setting, param.StartPosition, param.LastPosition, param.EndPosition);
            logger.Info("Query for export : {0}", query);

            EventLogCursol startBuffer = EventLogCursol.NullCursol;
            EventLogCursol endBuffer = EventLogCursol.NullCursol;
            ulong count = 0;
            string lastExportedXml = string.Empty;

            EvtxLogHandle session = param.Session != null ? param.Session.Handle : EvtxLogHandle.Zero;
            using (new StopWatchUtil(logger, "call EventExportLog()")) {
                using (var resulthandle = EventLogAPI.EventQuery(session, param.AccessPath, query, param.ExportFlags)) {
                    // FileMode.CreateNew throws IOException if the export file already exists, so
                    // each call needs a fresh file name.
                    using (var ostream = new FileStream(param.ExportFileName, FileMode.CreateNew)) {
                        using (var sr = new StreamWriter(ostream, Encoding.UTF8)) {
                            if (resulthandle.IsInvalid) {
                                return ExportFileResultEnum.Fail;
                            }

                            //実機上では、EvtSeekFlags.EvtSeekRelativeToFirstで0から始めないとダメ。
                            EventLogAPI.EventSeek(resulthandle, 0, EvtxLogHandle.Zero, 0,
                                EventLogAPI.EvtSeekFlags.EvtSeekRelativeToFirst);
    
                            // A one-element array, so each EventNext call yields at most one event
                            // handle.
                            IntPtr[] eventresult = new IntPtr[1] { IntPtr.Zero };
                            int read = 0;
                            StringBuilder xmlbuffer = new StringBuilder(4096);
                            // For the print service log, detail values come from Param1, Param2
                            // and so on; every other log uses all Data elements.
                            var isPrintLog = (Definitions.EventLog.PrintServiceLogName == param.Setting.LogName);
                            while (EventLogAPI.EventNext(resulthandle, eventresult.Length, eventresult, 0, ref read)) {
                                using (var sh = new EvtxLogHandle(eventresult[0])) {
                                    if (sh.IsInvalid) {
                                        continue;
                                    }

                                    // The XML buffer is reused across events and cleared before
                                    // each render.
                                    xmlbuffer.Clear();
                                    EventLogAPI.EventRenderToXml(sh, xmlbuffer);
                                    try {
                                        sr.WriteLine(ConvertXmlToTsvEx(xmlbuffer.ToString(), isPrintLog));
                                    }
                                    catch (XmlException xe) {
                                        // A broken event is skipped without raising count and
                                        // never becomes a cursor. The logged line number is the
                                        // number of events written so far.
                                        logger.Info(
                                            "Broken event log line was found. [Line:{0}][XmlException:{1}]"
                                            , count, xe.ToRecursiveMessage());
                                        continue;
                                    }

                                    // The first successfully written event sets the start cursor.
                                    // The end cursor is built once after the loop from the XML of
                                    // the last written event.
                                    if (!startBuffer.IsValid()) {
                                        startBuffer = new EventLogCursol(xmlbuffer.ToString());
                                    }
                                    lastExportedXml = xmlbuffer.ToString();
                                    sh.Close();
                                    count++;
                                }
                            }

                            if (count != 0) {
                                endBuffer = new EventLogCursol(lastExportedXml);
                            }

                            // EventNext returns false both at the end of results and on failure,
                            // so the last Win32 error is what tells the two apart.
                            int lastwin32error = Marshal.GetLastWin32Error();
                            if (lastwin32error != ((int) ErrorCode.NoMoreItems)
                                && lastwin32error != ((int) ErrorCode.Success)) {
                                // NO_MORE_ITEMS と SUCCESS 以外はエラーとする
                                throw new Win32Exception(lastwin32error).SetApiName("EvtNext");
                            }
                            // The writer is closed before the result is built, so the file is
                            // fully flushed when its name is handed back.
                            sr.Close();
                            exportedEventLog = new WindowsEventLogTsv(param.ExportFileName, startBuffer, endBuffer,
                                (ulong)count);
                            if (exportedEventLog.LineCount == 0) {
                                return ExportFileResultEnum.SuccessButExportedFileWasEmpty;
                            }

                            return ExportFileResultEnum.Success;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fields are read in document order with ReadToFollowing, so the code relies on Provider,
        /// EventID, Level, Keywords, TimeCreated and Computer appearing in that order. If one is
        /// missing, the reader runs to the end and later fields come back empty or null.
        /// XmlResolver is null so no external resource is resolved. Exceptions thrown while reading
        /// are wrapped in XmlException, which the export loop treats as a broken line.
        /// </summary>
        private static string ConvertXmlToTsvEx(string inBuffer, bool isPrintLog)
        {
            var outBuffer = new StringBuilder();

            string tmpProviderName = string.Empty;
            string tmpEventID = string.Empty;
            string tmpCreateTime = string.Empty;
            string tmpKeyword = string.Empty;
            string tmpLevel = string.Empty;
            string tmpCompName = string.Empty;
            var tmpDetelelParam = new System.Collections.Generic.List<string>();

            try {
                using (StringReader sr = new StringReader(inBuffer))
                using (XmlTextReader reader = new XmlTextReader(sr)) {
                    reader.XmlResolver = null;
                    reader.Read();  // <Event .. 
                    reader.ReadToFollowing("Provider");
                    tmpProviderName = reader.GetAttribute("Name");

                    reader.ReadToFollowing("EventID");
                    tmpEventID = reader.ReadString();

                    reader.ReadToFollowing("Level");
                    tmpLevel = reader.ReadString();

                    reader.ReadToFollowing("Keywords");
                    tmpKeyword = reader.ReadString();

                    reader.ReadToFollowing("TimeCreated");
                    tmpCreateTime = reader.GetAttribute("SystemTime");

                    reader.ReadToFollowing("Computer");
                    tmpCompName = reader.ReadString();
                    if (isPrintLog) {
                        // Stops at the first missing ParamN, so an event with Param1 and Param3
                        // yields only Param1.
                        for (var i = 1; reader.ReadToFollowing(string.Format("Param{0}", i)); i++) {
                            tmpDetelelParam.Add(EscapeDetailedString(reader.ReadString()));
                        }
                    }
                    else {
                        while (reader.ReadToFollowing("Data")) {
                            tmpDetelelParam.Add(EscapeDetailedString(reader.ReadString()));
                        }
                    }
                }
            }
            catch (Exception e) {
                throw new XmlException("Parse error.", e);
            }

            outBuffer.Append("TM:");
            // DateTime.Parse converts a SystemTime with a UTC designator to local time, which
            // matches the core exporter's local TM column. This parse sits outside the try block,
            // so its exceptions are not wrapped.
            outBuffer.Append(DateTime.Parse(tmpCreateTime).ToString("s"));
            outBuffer.Append("\t");

            outBuffer.Append("PV:");
            outBuffer.Append(tmpProviderName);
            outBuffer.Append("\t");

            outBuffer.Append("KW:");
            outBuffer.Append(tmpKeyword);
            outBuffer.Append("\t");

            outBuffer.Append("LV:");
            outBuffer.Append(tmpLevel);
            outBuffer.Append("\t");

            outBuffer.Append("ED:");
            outBuffer.Append(tmpEventID);
            outBuffer.Append("\t");

            outBuffer.Append("CP:");
            outBuffer.Append(tmpCompName);
            outBuffer.Append("\t");

            outBuffer.Append("DT:");
            // Values are joined with slashes. Any slash inside a value was already escaped, so the
            // separator stays unambiguous; with no values, DT: stays empty.
            if (tmpDetelelParam.Count > 0) {
                outBuffer.Append(String.Join("/", tmpDetelelParam.ToArray()));
            }

            return outBuffer.ToString();
        }

        public string GetExtension()
        {
            return LogCollectionTypeEnumExtention.GetExtentionName(WindowsEventLogExportType.Tsv);
        }

        /// <summary>
        /// 詳細カラムに区切り文字１つでも値が入っていると、詳細カラムが分割され、
        /// カラム位置が狂うため、区切り文字を\エスケープする。
        /// </summary>
        /// <param name="srcText"> 詳細カラムの文字 </param>
        /// <returns>
        /// 区切り文字は、\/ ]に、\は\\になる
        /// /   -> \/,
        /// \   -> \\ ,
        /// \t -> \\t
        /// \r -> \\r
        /// \n -> \\n
        ///その他は変換しない
        /// </returns>
        private static string EscapeDetailedString(string srcText)
        {
            var escapedText = new StringBuilder();
            // Example: a value of a/b followed by a tab becomes a\/b\t, which keeps the line to a
            // single TSV column and the slash unambiguous as a separator.
            foreach (var current in srcText) {
                if (current == '/') {
                    escapedText.Append(@"\/");
                }
                else if (current == '\\') {
                    escapedText.Append(@"\\");
                }
                else if (current == '\t') {
                    escapedText.Append(@"\t");
                }
                else if (current == '\r') {
                    escapedText.Append(@"\r");
                }
                else if (current == '\n') {
                    escapedText.Append(@"\n");
                }
                else {
                    escapedText.Append(current);
                }
            }
            return escapedText.ToString();
        }
    }
}
