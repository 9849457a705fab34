/*
 * Holds a list of saved strings with a success flag; the parameterless constructor starts with an
 * empty list and the flag set to true.
 */
using System.Collections.Generic;

namespace ALog.Domain.LogTargets
{
    public class BackupResult
    {
        public BackupResult() : this(new List<string>(), true){}

        public BackupResult(List<string> list, bool result)
        {
            SavedList = list;
            ProcessResult = result;
        }

        public List<string> SavedList { get; private set; }
        public bool ProcessResult { get; set; }
    }
}
