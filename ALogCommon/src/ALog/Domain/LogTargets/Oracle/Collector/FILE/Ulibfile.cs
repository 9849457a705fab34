/*
 * Provides file helpers for log collection: reading a file head, taking the name from a backslash
 * path, testing for the AUD date stamp, copying a byte range of a trace file, writing audit rows
 * as AuditRecord text, and moving Recovery files back. Both writers rotate output the same way:
 * once the current file would pass 262144000 bytes (250 MiB), SwitchOutFile bumps the three-digit
 * number before .cut.wk. outputFile and the file number are passed by ref, so a switched name
 * carries over to the caller.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.FtpRequest;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using Oracle.ManagedDataAccess.Types;
using System;
using System.Data.Common;
using System.IO;
using System.Text;

namespace ALog.Domain.LogTargets.Oracle.Collector.FILE
{
    public static class Ulibfile
    {
        //------------- AUDファイルの日付を使ったフィルタリング ----- Start
        private static readonly string[] daylist =
        {
            "Sun",
            "Mon",
            "Tue",
            "Wed",
            "Thu",
            "Fri",
            "Sat",
            null
        };

        /// <summary>
        /// Day names above and month names here are searched by IsAudFileDateTimeFormat; the
        /// trailing null in each list is skipped.
        /// </summary>
        private static readonly string[] monlist =
        {
            "Jan",
            "Feb",
            "Mar",
            "Apr",
            "May",
            "Jun",
            "Jul",
            "Aug",
            "Sep",
            "Oct",
            "Nov",
            "Dec",
            null
        };
        //------------- AUDファイルの日付を使ったフィルタリング ----- End

        
        public static String ReadFileHead(string filename, Encoding enc)
        {
            // Reads at most the first 8192 bytes and decodes them with enc; a shorter file gets a
            // buffer of its exact length.
            using (var fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                // 大きいファイルを読み込む可能性もあるので、頭の方から一定数の文字コードを読み取る
                byte[] buff = fileStream.Length < 8192 ?
                    new byte[fileStream.Length] :
                    new byte[8192];

                fileStream.Read(buff, 0, buff.Length);

                return enc.GetString(buff);

            }
        }

        /// <summary>
        /// Returns the text after the last backslash, or the whole string when there is none;
        /// forward slashes are not split.
        /// </summary>
        public static String FileCntl_GetFileName(String fullpath) {
            var aBuff = fullpath.Split('\\');
            return aBuff[aBuff.Length - 1];
        }

        /// <summary>
        /// Requires at least 24 characters, with spaces at 3, 7, 10 and 19 and colons at 13 and 16,
        /// the shape Ddd Mmm dd hh:mm:ss yyyy. The day and month names are then searched anywhere
        /// in bf, not at their positions, and both must be found.
        /// </summary>
        public static bool IsAudFileDateTimeFormat(string bf)
        {
            if (bf.Length < (3 + 1 + 3 + 1 + 2 + 1 + 2 + 1 + 2 + 1 +2 + 1 + 4))
                return false;

            if (bf[3] == ' ' && bf[7] == ' ' && bf[10] == ' ' && 
                bf[13] == ':' && bf[16] == ':' && bf[19] == ' ')
            {
                var bdate = false;
                foreach (string str in daylist)
                {
                    if (str == null || !bf.Contains(str))
                    {
                        continue;
                    }
                    bdate = true;
                    break;
                }
                var btim = false;
                foreach (string str in monlist)
                {
                    if (str == null || !bf.Contains(str))
                    {
                        continue;
                    }
                    btim = true;
                    break;
                }

                if (bdate && btim) 
                { 
                    return true;
                }
                else 
                { 
                    return false; 
                }
            }
            return false;
        }

        /// <summary>
        /// Expects the name to end in three digits followed by .cut.wk; it adds one and rebuilds
        /// the name, e.g. x001.cut.wk becomes x002.cut.wk and no returns 2. The number 999 becomes
        /// 1000, and non-digits make int.Parse throw.
        /// </summary>
        public static void SwitchOutFile(ref string outputFile, out int no)
        {
            var extension = outputFile.Substring(outputFile.Length - ".cut.wk".Length);
            var noStr = outputFile.Substring(outputFile.Length - ".cut.wk".Length - 3, 3);

            no = int.Parse(noStr) + 1;
            outputFile = outputFile.Substring(0, outputFile.Length - 3 - ".cut.wk".Length) + string.Format("{0:D3}{1}", no, extension);
        }

        /// <summary>
        /// Appends the bytes of filename from nowseekpos up to endseekpos onto outputFile, in
        /// chunks of at most 1048576 bytes. For each full-size chunk, getEndPos says how many
        /// trailing bytes to hold back, and the stream seeks back by that count so no character is
        /// split across chunks. After the loop, seekitem.seekpos is set to endseekpos.
        /// </summary>
        public static void PutTraceLog(String filename, long nowseekpos, long endseekpos, Encoding enc, IInternalLog logger,
                Func<string, Encoding, int> getEndPos, ref string outputFile, ref int outtracefileno, ref SeekItem seekitem)
        {
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                long targetseekpos = nowseekpos;
                long loopcnt = (endseekpos - nowseekpos) / 1024 / 1024 + 1;

                fs.Seek(nowseekpos, SeekOrigin.Begin);

                while (targetseekpos < endseekpos)
                {
                    var buffsize = endseekpos - targetseekpos;
                    if (buffsize <= 0)
                        break;

                    var calc = false;
                    // E.g. with 2.5 MiB to copy there are two 1 MiB chunks, each shortened by its
                    // backlen, then a smaller last chunk written whole, since only full-size
                    // chunks call getEndPos.
                    if (buffsize > 1048576)
                    {
                        buffsize = 1048576;
                        calc = true; //文字化け回避
                    }

                    byte[] buff = new byte[buffsize];
                    int readlen = fs.Read(buff, 0, buff.Length);
                    if (readlen <= 0)
                        break;
                    if (readlen < buff.Length)
                        Array.Resize(ref buff, readlen);

                    var backlen = 0;
                    if (calc)
                    {
                        var tmpbuff = enc.GetString(buff);
                        backlen = getEndPos(tmpbuff, enc);
                        logger.Debug(string.Format("[getEndPos] filename => {0} nowseekpos => {1}, endseekpos => {2}, enc => {3} buffLength => {4} backlen => {5}", filename, nowseekpos.ToString(), endseekpos.ToString(), enc.EncodingName, buff.Length, backlen));
                        fs.Seek(-backlen, SeekOrigin.Current);
                    }
                    // If backlen covers the whole chunk, nothing can be written and the loop
                    // stops; seekpos is then set as after a full copy.
                    if (buff.Length - backlen <= 0)
                        break;

                   
                    //file path
                    //  250MBを超える場合、ファイルを切り替える。
                    if (FileUtil.Exists(outputFile))
                    {
                        // The size is checked before each write, so a file can end up to one chunk
                        // past 262144000 bytes before the switch.
                        var fi = new FileInfo(outputFile);
                        if (fi.Length > 262144000)
                        {
                            //拡張子は残し、末尾3桁の連番をカウントアップします。
                            SwitchOutFile(ref outputFile, out outtracefileno);
                        }
                    }
                    //out
                    using (FileStream outfs = new FileStream(outputFile, FileMode.Append, FileAccess.Write))
                    {
                        logger.Debug(string.Format("[Write] buff.Length => {0}, backlen => {1}", buff.Length.ToString(), backlen));
                        // Writes only the bytes not held back, and targetseekpos advances by the
                        // same count.
                        outfs.Write(buff, 0, buff.Length - backlen);
                    }
                    targetseekpos += buff.Length - backlen;
                }
                
                seekitem.seekpos = endseekpos;
            }
        }

        /// <summary>
        /// Writes each reader row as an AuditRecord block to outputFile in enc, with Sql_Bind and
        /// Sql_Text on their own lines, and returns without writing when there are no rows. With
        /// useCLobObj, SQLBIND and SQLTEXT are read as OracleClob, which needs the reader to be an
        /// OracleDataReader; null CLOBs become empty strings.
        /// </summary>
        public static void PutTraceLogDb(OraGetParam param, DbDataReader reader, Encoding enc, ref string outputFile, ref int outtracefileno, IInternalLog logger, bool useCLobObj = false)
        {
            if (reader.HasRows)
            {
                logger.Info("AUD$ rows found.");
            }
            else
            {
                logger.Info("AUD$ rows not found.");
                return;
            }
            
            // Rows are buffered and appended to the file once the buffer reaches 10485760
            // characters, rather than once per row; the initial capacity is 20971520 characters.
            StringBuilder tempWriteData= new StringBuilder(20971520);

            // Progress is logged at rows 1, 10, 100 and so on: logThreshold starts at 1 and is
            // multiplied by 10 after each log, so row 10 logs and raises it to 100.
            long logCnt = 1;
            long logThreshold = 1;
            while (reader.Read())
            {
                param.TaskContext.ThrowIfCancelled();

                if (logCnt % logThreshold == 0)
                {
                    logger.Info(string.Format("AUD$ file output count {0}.", logCnt));
                    logThreshold *= 10;
                }
                logCnt++;

                string sqlBind = "";
                string sqlText = "";
                if (useCLobObj)
                {
                    using (OracleClob valObjA = (reader as global::Oracle.ManagedDataAccess.Client.OracleDataReader).GetOracleClob(reader.GetOrdinal("SQLBIND")))
                    using (OracleClob valObjB = (reader as global::Oracle.ManagedDataAccess.Client.OracleDataReader).GetOracleClob(reader.GetOrdinal("SQLTEXT")))
                    {
                        sqlBind = valObjA.IsNull ? "" : valObjA.Value;
                        sqlText = valObjB.IsNull ? "" : valObjB.Value;
                    }
                }
                if (!useCLobObj)
                {
                    sqlBind = reader["SQLBIND"].ToString();
                    sqlText = reader["SQLTEXT"].ToString();

                }


                tempWriteData.Append(string.Format("<AuditRecord><Audit_Type>1</Audit_Type><Session_Id>{0}</Session_Id><EntryId>{1}</EntryId><StatementId>{2}</StatementId><DB_User>{3}</DB_User><Userhost>{4}</Userhost><Terminal>{5}</Terminal><Action>{6}</Action><Returncode>{7}</Returncode><Object_Schema>{8}</Object_Schema><Object_Name>{9}</Object_Name><AuthPrivileges>{10}</AuthPrivileges><Grantee>{11}</Grantee><New_Owner>{12}</New_Owner><New_Name>{13}</New_Name><SesActions>{14}</SesActions><Comment_Text>{15}</Comment_Text><OS_User>{16}</OS_User><Extended_Timestamp>{17}</Extended_Timestamp><Scn>{18}</Scn><DBID>{19}</DBID>\r\n<Sql_Bind>{20}</Sql_Bind>\r\n<Sql_Text>{21}</Sql_Text>\r\n</AuditRecord>\r\n"
                    , reader["SESSIONID"].ToString(), reader["ENTRYID"].ToString(), reader["STATEMENT"].ToString()
                    , reader["USERID"].ToString(), reader["USERHOST"].ToString(), reader["TERMINAL"].ToString()
                    , reader["ACTION#"].ToString(), reader["RETURNCODE"].ToString(), reader["OBJ$CREATOR"].ToString()
                    , reader["OBJ$NAME"].ToString(), reader["AUTH$PRIVILEGES"].ToString(), reader["AUTH$GRANTEE"].ToString()
                    , reader["NEW$OWNER"].ToString(), reader["NEW$NAME"].ToString(), reader["SES$ACTIONS"].ToString(), reader["COMMENT$TEXT"].ToString()
                    , reader["SPARE1"].ToString(), reader["NTIMESTAMP#"].ToString(), reader["SCN"].ToString(), reader["DBID"].ToString()
                    , sqlBind, sqlText
                ));

                // 【効率化】メモリに溜めて10MBを超えたらファイルに書く
                if (tempWriteData.Length < 10485760)
                {
                    continue;
                }

                // Rotation adds the file size in bytes to the buffered length in characters and
                // compares the sum with 262144000; the two units match only for single-byte text.
                if (FileUtil.Exists(outputFile))
                {
                    var fi = new FileInfo(outputFile);
                    if (fi.Length + tempWriteData.Length > 262144000)
                    {
                        //拡張子は残し、末尾3桁の連番をカウントアップします。
                        SwitchOutFile(ref outputFile, out outtracefileno);
                    }
                }

                FileUtil.AppendAllText(outputFile, tempWriteData.ToString(), enc);
                tempWriteData.Clear();
            }
            // The rest of the buffer is written after the loop without a size check, so it always
            // goes to the current file.
            FileUtil.AppendAllText(outputFile, tempWriteData.ToString(), enc);
        }

        /// <summary>
        /// Moves files whose name contains srch_ext from a Recovery folder under OutDir into
        /// FtpLocalDir with an R_ prefix. With g_remote_use and a slash in g_remotedir, the text
        /// from the first slash on becomes a subfolder: OutDir O with remote dir a/b gives
        /// O\/b\Recovery. A file whose target already exists stays in Recovery.
        /// </summary>
        public static void GetRecoveryFile(string OutDir, string FtpLocalDir, string g_remotedir, string srch_ext, bool g_remote_use, IInternalLog logger)
        {
            logger.Info(string.Format("Recovery OutDir: {0}", OutDir));
            logger.Info(string.Format("Recovery FtpLocalDir: {0}", FtpLocalDir));
            logger.Info(string.Format("Recovery RemoteDir: {0}", g_remotedir));
            logger.Info(string.Format("Recovery SrchExt: {0}", srch_ext));

            string subFtpPath = null;

            if (g_remote_use)
            {
                //最初の/以降の文字を取り出す
                if (g_remotedir.Contains("/"))
                {
                    subFtpPath = g_remotedir.Substring(g_remotedir.IndexOf("/", StringComparison.Ordinal));
                }
            }

            var targetpath = string.IsNullOrEmpty(subFtpPath) ? ("") : ("\\" + subFtpPath);

            var RecoveryPath = OutDir + targetpath + "\\" + "Recovery";
            logger.Info(string.Format("RecoveryPath: {0}", RecoveryPath));

            //出力フォルダがなかった場合はリカバリは無し
            if (DirectoryUtil.CreateIfNotExists(RecoveryPath))
            {
                // A true result from CreateIfNotExists is taken as a newly created folder, so
                // there is nothing to move back.
                logger.Info("Recovery Folder created.");
                return;
            }

            var filelist = System.IO.Directory.GetFiles(RecoveryPath);

            logger.Info("Total recovery file num: " + filelist.Length);
        
            foreach (var item in filelist)
            {

                // srch_ext is matched anywhere in the name, not only as its ending.
                string basename = FileCntl_GetFileName(item);
                // 拡張子が違う場合はパス
                if (!basename.Contains(srch_ext))
                {
                    logger.Info("Excluded file: " + item);
                    continue;
                }

                var destPath = FtpLocalDir + "\\" + "R_" + basename;
                // 処理中に同一ファイル名がfolderに表れた場合は、Recoveryフォルダ退避分のファイルには処理しない。
                if (FileUtil.Exists(destPath))
                {
                    logger.Info("File already exists: " + item + " > " + destPath);
                    continue;
                }

                // ファイルを元の位置に移動(R_XXXX)
                var destFile = RecoveryPath  + "\\" + basename;
                logger.Info(destFile + " > " + destPath);
                // destFile is rebuilt from RecoveryPath and the base name, so it names the same
                // file as item.
                FileUtil.Move(destFile, destPath, 1, 3);
            }

        }


    }
}
