/*
 * Reads and writes seek state as a text file. The first line may be # plus a yyyy.MM.dd HH:mm:ss
 * timestamp, followed by one comma-separated line per file with name, position, timestamp text and
 * spid. Load reads param.seekfile while Save writes param.seekfile_rn, both in param.SystemEnc.
 */
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using System;
using System.Collections.Generic;
using System.IO;

namespace ALog.Domain.LogTargets.Oracle.Collector.FILE {
    public static class AlogSeekSt {
        /// <summary>
        /// Replaces the caller's seekinfo with a fresh SeekInfo before reading, so earlier items
        /// are discarded; every loaded item gets flgDel 0.
        /// </summary>
        public static void Seekinfo_Load(OraGetParam param, ref SeekInfo seekinfo) {
            using (StreamReader fs = new StreamReader(param.seekfile, param.SystemEnc))
            {

                seekinfo = new SeekInfo();
                int count = 0;
                string str;
                while ((str = fs.ReadLine()) != null)
                {
                    count++;
                    if (count == 1)
                    {
                        // Only the first line is tested for the # header; a first line without it
                        // is parsed as an item.
                        if (str.Substring(0, 1) == "#")
                        {
                            seekinfo.timestamp = DateTime.ParseExact(str.Substring(1, str.Length - 1), "yyyy.MM.dd HH\\:mm\\:ss", null);
                            continue;
                        }
                    }
                    // Lines with fewer than four fields are skipped. An empty filename or seekpos
                    // ends loading, keeping the items read so far.
                    var recitem = str.Split(',');
                    if (recitem.Length < 4) continue;
                    var filename = recitem[0];
                    var seekpos = recitem[1];
                    var timestamp = recitem[2];
                    var spid = recitem[3];
                    //フィールド定義に関する整合性チェック
                    if (filename == "" || seekpos == "")
                        return;
                    
                    // long.Parse throws on a non-numeric seekpos, aborting the load.
                    var item = new SeekItem()
                    {
                        filename = filename,
                        seekpos = long.Parse(seekpos),
                        timestamp = timestamp,
                    };
                    if (spid == null)
                        item.spid = "";
                    else
                        item.spid = spid;
                    item.flgDel = 0;

                    seekinfo.items.Add(item);
                }
            }
        }

        public static void Seekinfo_Save(OraGetParam param, SeekInfo SeekInfo)
        {
            // Overwrites the file with the timestamp header, then the items in list order with
            // unquoted fields, matching the plain comma split in Load.
            using (StreamWriter fs = new StreamWriter(param.seekfile_rn, false, param.SystemEnc))
            {
                fs.WriteLine("#" + SeekInfo.timestamp.ToString("yyyy.MM.dd HH\\:mm\\:ss"));
                foreach (var item in SeekInfo.items)
                {
                    fs.WriteLine(item.filename + "," + item.seekpos.ToString() + "," + item.timestamp + "," + item.spid);
                }
            }

        }

        /// <summary>
        /// Linear, case-sensitive search for the first item whose filename equals the name; returns
        /// null if there is none.
        /// </summary>
        public static SeekItem Seekinfo_Srch(List<SeekItem> items, String filename)
        {
            foreach (SeekItem item in items)
            {
                if (item.filename == filename)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
