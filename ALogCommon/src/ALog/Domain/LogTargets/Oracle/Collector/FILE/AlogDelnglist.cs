/*
 * Keeps a list of file paths that could not be deleted, stored as one entry per line in a text
 * file. Load appends lines to the caller's list, Save overwrites the file, and Srch does an exact,
 * case-sensitive match.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ALog.Domain.LogTargets.Oracle.Collector.FILE
{
    public static class AlogDelnglist
    {
        /// <summary>
        /// Appends rather than replaces, so loading twice into the same list duplicates entries; a
        /// missing file makes StreamReader throw.
        /// </summary>
        public static void DelNgList_Load(ref List<string> nglist, string filename, Encoding enc)
        {
            using (var sr = new StreamReader(filename, enc))
            {
                string lineBuffer = null;
                while ((lineBuffer = sr.ReadLine()) != null)
                {
                    nglist.Add(lineBuffer);
                }
            }
        }

        public static void DelNgList_Save(List<string> delngFiles, string filename, Encoding enc)
        {
            using (var sr = new StreamWriter(filename, false, enc))
            {
                foreach (var lineBuffer in delngFiles)
                {
                    sr.WriteLine(lineBuffer);
                }
            }
        }

        /// <summary>
        /// Linear scan with ordinal string equality; an empty list returns false.
        /// </summary>
        public static bool DelNgList_Srch(List<string> nglist, string filename)
        {
            foreach (var ngitem in nglist)
            {
                if (ngitem == filename)
                    return true;
            }
            return false;
        }

    }
}
