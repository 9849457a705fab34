/*
 * Holds one CSV record as a slot count and its item strings.
 */
using ALog.Domain.Common.Utilities;
using System;

namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    public class CsvRec
    {
        public int itemcount;
        public String[] itemlist;
    }
}
