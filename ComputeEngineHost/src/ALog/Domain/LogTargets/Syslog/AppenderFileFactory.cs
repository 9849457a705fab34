/*
 * Builds the file writer that SimpleAppender opens on each rotation, picking a constructor from a
 * static table keyed by AppenderFileType. MakeInstance passes the file name, output directory and
 * logger straight through to the chosen constructor. The table is filled once and only read
 * afterwards.
 */
using ALog.Domain.Common;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("SyslogDomainTest")]

namespace ALog.Domain.LogTargets.Syslog
{
    internal class AppenderFileFactory
    {
        private static readonly Dictionary<AppenderFileType, Func<string, string, IInternalLog, IAppenderFile>> dispatcherList = new()
        {
            {AppenderFileType.Csv, (fileName, outDir, logger) => new CsvAppenderFile(fileName, outDir, logger)},
            {AppenderFileType.MessageOnly, (fileName, outDir, logger) => new SyslogMessageAppenderFile(fileName, outDir, logger)},
        };

        internal static IAppenderFile MakeInstance(AppenderFileType fileType, string fileName, string outDir, IInternalLog logger = null)
        {
            if (dispatcherList.TryGetValue(fileType, out Func<string, string, IInternalLog, IAppenderFile> func))
            {
                return func(fileName, outDir, logger);
            }
            else
            {
                // Any file type without an entry in the table falls back to the CSV writer instead
                // of failing.
                return dispatcherList[AppenderFileType.Csv](fileName, outDir, logger);
            }
        }
    }
}
