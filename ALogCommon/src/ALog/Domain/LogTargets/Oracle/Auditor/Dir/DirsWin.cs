/*
 * Creates and clears the trace folders used for collection on Windows administrative shares. The
 * static helpers split a share path into its chain of folders, create a folder through Retry.Do,
 * and empty a folder tree of its files while collecting error messages. DirsWin.Create builds
 * every level of the chain and resets a final "[SES]" subfolder. DirsWin.Delete removes a trace
 * folder, then removes its parent once no subfolders remain.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using System;
using System.Collections.Generic;
using System.IO;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Dir
{
    public static class DirsWinSt
    {
        //フォルダパスから不足フォルダリストを作成
        public static System.Collections.Generic.List<string> CreateFolderList(string folder, char delimiter)
        {
            string sharePrefix;
            // The prefix runs through the character after the first "$". For "\\srv\C$\a\b" it is
            // "\\srv\C$\", relativePath is "a\b", and the method returns "\\srv\C$\a" and
            // "\\srv\C$\a\b".
            sharePrefix = folder.Substring(0, folder.IndexOf("$", System.StringComparison.Ordinal) + 2);
            string relativePath;
            relativePath = folder.Substring(folder.IndexOf("$", System.StringComparison.Ordinal) + 2);
            string[] Directories = relativePath.Split(delimiter);
            string path = sharePrefix;
            int index = 0;
            System.Collections.Generic.List<string> folders = new System.Collections.Generic.List<string>(Directories.Length);
            foreach (string eDir in Directories)
            {
                // The first segment joins directly, because the prefix already ends with the
                // character that follows "$".
                if (index == 0)
                {
                    path = path + eDir;
                }
                else
                {
                    path = path + delimiter + eDir;
                }
                folders.Add(path);
                index = index + 1;
            }
            return folders;
        }

        //フォルダの生成
        public static bool Create(string path)
        {
            bool ret = false;

            try
            {
                // Directory.CreateDirectory also accepts a folder that already exists. The call
                // goes through Retry.Do with 500 ms and 5; if that still throws, only the message
                // is rethrown, so the method either returns true or throws.
                Retry.Do(() =>
                {
                    Directory.CreateDirectory(path);
                }, TimeSpan.FromMilliseconds(500), 5);
                ret = true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// With force false the method does nothing and returns true. With force true it deletes
        /// the files in this folder and in every subfolder, but the folders themselves are left in
        /// place. Each failure appends "message:path" to errorList and makes the result false, and
        /// the walk carries on past it.
        /// </summary>
        public static bool Delete(string path, bool force, ref System.Collections.Generic.List<string> errorList)
        {
            bool retVal = true;
            try
            {
                if (force)
                {
                    string[] files = null;
                    Retry.Do(() =>
                    {
                        files = Directory.GetFiles(path);
                    }, TimeSpan.FromMilliseconds(500), 20);
                    foreach (var file in files)
                    {
                        try
                        {
                            Retry.Do(() =>
                            {
                                FileUtil.Delete(file, 1, 3);
                            }, TimeSpan.FromMilliseconds(500), 5);
                        }
                        catch (Exception exception)
                        {
                            errorList.Add(exception.Message + ":" + path);
                            retVal = false;
                        }
                    }
                    bool subFolderResult = true;
                    string[] directories = null;
                    Retry.Do(() =>
                    {
                        directories = Directory.GetDirectories(path);
                    }, TimeSpan.FromMilliseconds(500), 20);
                    // The recursion is depth-first. A failure in any subfolder marks this level
                    // false, while deletion in the sibling folders still goes ahead.
                    foreach (var directory in directories)
                    {
                        if (!Delete(directory, force, ref errorList))
                        {
                            subFolderResult = false;
                        }
                    }
                    if (!subFolderResult)
                    {
                        retVal = false;
                    }
                }
            }
            catch (Exception except)
            {
                errorList.Add(except.Message + ":" + path);
                retVal = false;
            }
            return retVal;
        }
    }

    public class DirsWin
    {
        private OracleAuditorParam mParam;

        public DirsWin(OracleAuditorParam param)
        {
            mParam = param;
        }

        /// <summary>作成</summary>
        public bool Create(string path)
        {
            bool isSucceeded = false;
            List<string> errorList = new List<string>();

            // The folder list ends with path itself, and then "[SES]" is appended, so the last
            // iteration handles path\[SES].
            List<string> folderList = DirsWinSt.CreateFolderList(path, '\\');
            folderList.Add(path + "\\[SES]");
            int Icount = 1;
            foreach (var folder in folderList)
            {
                // Only the "[SES]" folder is emptied if it already exists; a failed emptying
                // aborts before it is recreated.
                if (Icount == folderList.Count) //採取済み対象の場合は、一旦削除してから作成
                {
                    if (Directory.Exists(folder))
                    {
                        if (!DirsWinSt.Delete(folder, true, ref errorList))
                        {
                            return false;
                        }
                    }
                }
                // The earlier levels are created in order from the share root downward. Because
                // DirsWinSt.Create returns true or throws, the final value is true whenever the
                // loop runs.
                isSucceeded = DirsWinSt.Create(folder);
                Icount = Icount + 1;
            }
            return isSucceeded;
        }

        /// <summary>削除</summary>
        //force=False：フォルダが空の場合に削除可能
        //force=True：中身は空でなくても、配下も含めて強制的に削除
        public void Delete(string path, bool force)
        {
            //採取先のTARCEフォルダを削除
            if (Directory.Exists(path))
            {
                try
                {
                    Directory.Delete(path, force);
                }
                catch
                {
                    mParam.mLogger.Info("Directory deletion failed. [" + path + "]");
                }
            }

            //親フォルダ配下にフォルダがない場合は親を削除
            var TraceParentFld = path.Substring(0, path.Length - (mParam.IsRac ? mParam.RacServiceName : mParam.InstanceName).Length - 1);
            // TraceParentFld drops the last segment, whose length is taken from RacServiceName for
            // RAC and from InstanceName otherwise, along with one separator. For example,
            // "D:\trace\ORCL" with instance "ORCL" gives 13-4-1 = 8 characters, "D:\trace".
            if (!Directory.Exists(TraceParentFld))
            {
                return;
            }

            string[] directories = null;
            Retry.Do(() =>
            {
                directories = Directory.GetDirectories(TraceParentFld);
            }, TimeSpan.FromMilliseconds(500), 5);
            // The parent is removed recursively, files included, only when no subfolders remain in
            // it. Failures are logged rather than thrown.
            if (directories.Length < 1)
            {
                if (Directory.Exists(TraceParentFld))
                {
                    try { Directory.Delete(TraceParentFld, true); } catch
                    {
                        mParam.mLogger.Info("Directory deletion failed. [" + path + "]");
                    }
                }
            }
        }
    }
}
