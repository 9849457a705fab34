/*
 * Records collected target folders, each paired with a start and end time, and hands back only the
 * folder paths. CollectResult keeps a private list of CollectResultStatistic entries that
 * AddTargetFolder appends to in call order, and GetTargets reads the paths back in that same
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ALog.Domain.LogTargets
{
    public class CollectResult
    {
        private List<CollectResultStatistic> TargetList { get; set; }

        public IEnumerable<string> GetTargets()
        {
            // This is a lazy iterator, so the list is read only when the caller enumerates it.
            // Duplicate paths are kept and yielded once per entry.
            foreach (var file in TargetList)
            {
                yield return file.targetDir;
            }
        }

        public CollectResult()
        {
            TargetList = new List<CollectResultStatistic>();
        }

        public void AddTargetFolder(string filePath,DateTime startTime,DateTime endTime)
        {
            var stat = new CollectResultStatistic(filePath,startTime,endTime);
            TargetList.Add(stat);
        }
    }

    public class CollectResultStatistic
    {
        public string targetDir { get; set; }
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }

        public CollectResultStatistic(string targetDir,DateTime startDate,DateTime endDate)
        {
            this.targetDir = targetDir;
            this.startDate = startDate;
            this.endDate = endDate;
        }
    }
}
