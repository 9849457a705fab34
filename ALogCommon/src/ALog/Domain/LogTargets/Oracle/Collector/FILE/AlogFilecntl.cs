/*
 * Merges logon/logoff and daily session files into one output file, then retires files dated
 * before the run date by renaming them to their rename-extension counterparts. The rename happens
 * on the server when collecting over FTP or SFTP, and on disk otherwise. When FTP settings exist,
 * Recovery files are moved back and FtpGetByExtention runs before the folder is listed, so those
 * files join the merge. RemoveByExtention deletes matching files from a folder and records the
 * ones that survive a failed delete in the caller's list.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.FtpRequest;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using ALog.Domain.LogTargets.Oracle.Collector.FTP;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ALog.Domain.LogTargets.Oracle.Collector.FILE
{
    public class AlogFilecntl
    {
        public IInternalLog mLogger { get; set; }

        private OraGetParam mParam;
        private FtpClient mFtpClient;
        private AlogFtp malog_ftp;
        private Encoding mSesEnc;


        /// <summary>
        /// Only stores references; mFtpClient is used only when Targetdb.isFtp or isSFtp is set,
        /// and malog_ftp only when mParam.mFtpInfo is not null.
        /// </summary>
        public AlogFilecntl(OraGetParam param, IInternalLog logger, FtpClient ftpclient,
            ALog.Domain.LogTargets.Oracle.Collector.FTP.AlogFtp alog_ftp, Encoding enc)
        {
            this.mParam = param;
            this.mLogger = logger;
            this.mFtpClient = ftpclient;
            this.malog_ftp = alog_ftp;
            this.mSesEnc = enc;
        }


        // Winログイン履歴： SES/LOLのマージ処理
        public void CopyRenameLogonLog(String InDir, String outfile, bool g_remote_use)
        {
            mLogger.Info("Login logoff info collection start.");

            string targetdir;

            // A non-null mFtpInfo switches the source to its LocalDir. Recovery files for both
            // extensions are moved back first, then FtpGetByExtention runs for [SES] and with
            // null, all before the folder is listed below.
            if (mParam.mFtpInfo != null)
            {
                targetdir = mParam.mFtpInfo.LocalDir;

                //Recoveryフォルダを見に行きます。
                Ulibfile.GetRecoveryFile(mParam.OutDir, targetdir, malog_ftp.g_remotedir, OraGetConst.EXT_LOGOFF_FILE, g_remote_use, mParam.mLogger);
                Ulibfile.GetRecoveryFile(mParam.OutDir, targetdir, malog_ftp.g_remotedir, OraGetConst.EXT_DAY_SES_FILE, g_remote_use, mParam.mLogger);
                malog_ftp.FtpGetByExtention("[SES]");
                malog_ftp.FtpGetByExtention(null);
            }
            else
            {
                targetdir = InDir;
            }

            // Folder with a trailing backslash, used only to build local rename targets.
            var tdir2 = targetdir + "\\";

            string targetfilter;
            int hitindex = 0;

            // In a CDB only names starting with GUID and an underscore are taken, and hitindex
            // skips that prefix when reading the date; e.g. a 3-character GUID gives hitindex 4.
            // Otherwise hitindex stays 0.
            if (mParam.IsCDB)
            {
                targetfilter = mParam.GUID + "_*";
                hitindex = mParam.GUID.Length + 1;
            }
            else
            {
                targetfilter = "*";
            }
            var filelist = new List<string>();

			//rnファイルだけ先にリストに入れる
			filelist.AddRange(Directory.GetFiles(targetdir, targetfilter + OraGetConst.EXT_LOGOFF_FILE_RN));
			filelist.AddRange(Directory.GetFiles(targetdir, targetfilter + OraGetConst.EXT_LOGOFF_FILE));
			filelist.AddRange(Directory.GetFiles(targetdir, targetfilter + OraGetConst.EXT_DAY_SES_FILE_RN));
			filelist.AddRange(Directory.GetFiles(targetdir, targetfilter + OraGetConst.EXT_DAY_SES_FILE));

			// ローカルの場合は[SES]ディレクトリも確認する
			// ・SESファイルを同期を取っているので残る可能性がある


			if (mParam.OSType == Domain.Common.OS_TYPE.WINDOWS)
			{
				// Directory.GetFiles throws on a missing folder, so on Windows the [SES] subfolder
				// must exist under targetdir.
				filelist.AddRange(Directory.GetFiles(targetdir + @"\" + "[SES]", targetfilter + OraGetConst.EXT_LOGOFF_FILE_RN));
				filelist.AddRange(Directory.GetFiles(targetdir + @"\" + "[SES]", targetfilter + OraGetConst.EXT_LOGOFF_FILE));
				filelist.AddRange(Directory.GetFiles(targetdir + @"\" + "[SES]", targetfilter + OraGetConst.EXT_DAY_SES_FILE_RN));
				filelist.AddRange(Directory.GetFiles(targetdir + @"\" + "[SES]", targetfilter + OraGetConst.EXT_DAY_SES_FILE));
			}

			// Entries are tried in this order and the first ext found case-insensitively anywhere
			// in the name wins. The rn entries carry no rnext because names containing .rn are
			// never renamed below.
			List<Nowfinf> extlist = new List<Nowfinf>();
            extlist.Add(new Nowfinf()
            {
                ext = OraGetConst.EXT_LOGOFF_FILE,
                rnext = OraGetConst.EXT_LOGOFF_FILE_RN,
            });
            extlist.Add(new Nowfinf()
            {
                ext = OraGetConst.EXT_LOGOFF_FILE_RN,
                rnext = null
            });
            extlist.Add(new Nowfinf()
            {
                ext = OraGetConst.EXT_DAY_SES_FILE,
                rnext = OraGetConst.EXT_DAY_SES_FILE_RN
            });
            extlist.Add(new Nowfinf()
            {
                ext = OraGetConst.EXT_DAY_SES_FILE_RN,
                rnext = null
            });

            // Files are handled in listing order, so within each kind the rn files are appended to
            // outfile before the un-renamed ones.
            foreach (var item in filelist)
            {
                mParam.mLogger.Debug("Cutout file : " + item);

                var filename = Ulibfile.FileCntl_GetFileName(item);
                DateTime fdate;

                // Winイベントログ
                if ( filename.Contains("R_logoff") )
                {
                    // These two branches assume the name starts with R_logoff (8 characters) or
                    // logoff (6), with yyyyMMdd right after, and they ignore hitindex.
                    fdate = DateTime.ParseExact(filename.Substring(8, 4) + "-" +
                                                        filename.Substring(12,2) + "-" +
                                                        filename.Substring(14,2),
                                                        "yyyy-MM-dd",
                                                        null);
                }
                else if(filename.Contains("logoff"))
                {
                    fdate = DateTime.ParseExact(filename.Substring(6, 4) + "-" +
                                                filename.Substring(10,2) + "-" +
                                                filename.Substring(12,2),
                                                "yyyy-MM-dd",
                                                null);
                }
                else if (filename.Contains("R_"))
                {
                    // Other names carry the date at hitindex, or two characters later after an R_
                    // prefix. A name that is too short makes Substring throw, and non-digits make
                    // ParseExact throw, which ends the whole method.
                    fdate = DateTime.ParseExact(filename.Substring(hitindex + 2, 4) + "-" +
                                                filename.Substring(hitindex + 6, 2) + "-" +
                                                filename.Substring(hitindex + 8, 2),
                                                "yyyy-MM-dd",
                                                null);
                }
                else
                {
                    fdate = DateTime.ParseExact(filename.Substring(hitindex + 0, 4) + "-" +
                                                filename.Substring(hitindex + 4, 2) + "-" +
                                                filename.Substring(hitindex + 6, 2),
                                                "yyyy-MM-dd",
                                                null);
                }
                // A file matching no extension is skipped before anything is appended or renamed,
                // though its date has already been parsed above.
                var found = false;
                Nowfinf nowfinf = new Nowfinf();
                foreach (Nowfinf finit in extlist)
                {
                    if (filename.ToUpper().Contains(finit.ext.ToUpper()))
						{
							nowfinf = finit;
							found = true;
							break;
						}
                    
                }

                if (!found)
                    continue;


                using (StreamReader fs = new StreamReader(item, mSesEnc))
                {
                    FileUtil.AppendAllText(outfile, fs.ReadToEnd(), mSesEnc);

                }

                // Only files not yet renamed and dated before fmtdate's date part are retired.
                // Files of that day or later keep their name and still match the listing patterns.
                if (!filename.Contains(".rn") && fdate < mParam.fmtdate.Date)
                {

                    // Keeps the part before the first dot and adds rnext; e.g. ABC.x with rnext .y
                    // gives ABC.y, and anything after the first dot is dropped.
                    var renameItem = filename.Split('.')[0] + nowfinf.rnext;

                    // Over FTP or SFTP only the server copy is renamed, first in the remote root
                    // and otherwise in [SES]. The local file just merged is left as is, and a file
                    // found in neither place is skipped without a message.
                    if (mParam.Targetdb.isFtp || mParam.Targetdb.isSFtp)
                    {
                        if (mFtpClient.Exists(filename, null))
                        {
                            mFtpClient.Rename(filename, renameItem, null);
                        }
                        else if (mFtpClient.Exists(filename, "[SES]"))
                        {
                            mFtpClient.Rename(filename, renameItem, "[SES]");                            
                        }
                    }
                    else
                    {
                        var newpath = "";
                        //[SES]フォルダ下のファイルの対応
                        if (item.Contains("[SES]"))
                        {
                            newpath = tdir2 + "[SES]" + @"\" + renameItem;    
                        }
                        else
                        {
                            newpath = tdir2 + renameItem;    
                        }


                        // An existing target is appended to and the source deleted, so an already
                        // retired file is not overwritten; otherwise the file is moved into place.
                        if (FileUtil.Exists(newpath))
                        {
                            // 収集対象のファイルにSESを追記、処理ファイルを削除
                            using (StreamReader fs = new StreamReader(item, mSesEnc))
                            {
                                FileUtil.AppendAllText(newpath, fs.ReadToEnd(), mSesEnc);
                            }
                            FileUtil.Delete(item, 1, 3);
                        }
                        else
                        {
                            // リネーム
                            FileUtil.Move(item, newpath, 1, 3);
                        }
                    }
                }
            }

            mLogger.Info("Login logoff info collection successful.");
        }

        /// <summary>
        /// Deletes each file directly in indir whose full path, folder included, contains extention
        /// anywhere; subfolders are not searched and a missing folder is only logged. A delete that
        /// throws is logged as ACV_W_5004 without rethrowing, and the path is added to delng only
        /// if the file still exists.
        /// </summary>
        public void RemoveByExtention(string indir,string extention, ref List<string> delng)
        {

            
            if (!Directory.Exists(indir)) {
                mParam.mLogger.Info("Directory not found : " + indir);
                return;
            }


            var fp = Directory.GetFiles(indir);
            foreach (string file in fp)
            {
                if (file.Contains(extention))
                {
                    try
                    {
                        FileUtil.Delete(file, 1, 3);
                    }
                    catch(Exception ex)
                    {
                        mLogger.LogMessage(MessageID.ACV_W_5004, ex, new String[] { file});
                        if (FileUtil.Exists(file))
                        {
                            delng.Add(file);
                        }
                    }
                }
            }
        }
    }
}
