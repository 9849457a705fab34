/*
 * Collects output paths as extraction proceeds; Clean passes each one to FileUtil.DeleteIfExists
 * in the order they were added.
 */
using ALog.Domain.Common.Utilities;
using Ionic.Zip;
using LTSV;
using System.Collections.Generic;

namespace ALog.Domain.Common.Aplib.Utils
{
    class FileCleaner
    {
        internal void AddFile(string filePath)
        {
            fileList.Add(filePath);
        }

        internal void Clean()
        {
            foreach (var filePath in fileList)
            {
                FileUtil.DeleteIfExists(filePath);
            }
        }

        private List<string> fileList = new List<string>();
    }
}
