/*
 * Bundles one timestamp with a list of seek items as public fields.
 */
using System;
using System.Collections.Generic;

namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    public class SeekInfo
    {
        public DateTime timestamp;
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<SeekItem> items = new List<SeekItem>();
    }
}
