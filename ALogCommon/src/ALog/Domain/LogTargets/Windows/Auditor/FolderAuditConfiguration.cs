/*
 * Reads and writes the audit rules of a folder, either locally or through a UNC path on a named
 * server, and classifies each rule into SimpleAudit4ALog categories. GetDetailedAudit turns every
 * audit rule, inherited ones included, into a FolderAuditEntry and resolves its SID to an account
 * name where it can. DetermineAuditEntryType then fills each entry's ALogAudit by comparing the
 * entry's rights with masks built from RightsTable. SetAudit applies a list of entries according
 * to their RowState and saves the security descriptor once. Failures are rethrown as
 * ALogUseCaseException carrying a message ID.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Win32;
using ALog.Domain.LogTargets.Common.Collector;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;



using System.Runtime.InteropServices;

namespace ALog.Domain.LogTargets.Windows.Auditor
{
    public class FolderAuditConfiguration
    {
        /// <summary>
        /// Returns true when at least one audit rule on the folder is classified as an ALog
        /// category for serverType. A null or empty serverName reads the local path; any other
        /// value reads the folder as a UNC path on that server. Any ALogUseCaseException from
        /// reading the folder, including a missing folder or denied access, yields false.
        /// Exceptions raised during classification are not caught here.
        /// </summary>
        public bool ALogAuditExists(string folderPath, string serverName = null, TargetServerType serverType = TargetServerType.WindowsDirectoryServer)
        {
            DetailedFolderStatus detailedFolderStatus;
            bool isALogAuditExists;

            try
            {
                if ( string.IsNullOrEmpty(serverName) )
                {
                    detailedFolderStatus = this.GetLocalDetailedAudit(folderPath);
                }
                else
                {
                    detailedFolderStatus = this.GetRemoteDetailedAudit(folderPath, serverName);
                }

                isALogAuditExists = this.DetermineAuditEntryType(serverType, detailedFolderStatus).AuditEntryList
                    .Any(ae => ae.ALogAudit != SimpleAudit4ALog.None);
            }
            catch (ALogUseCaseException)
            {
                isALogAuditExists = false;
            }

            return isALogAuditExists;
        }

        /// <summary>
        /// serverName is passed only to the SID-to-name conversion, so folderPath must already
        /// point at the right machine. Every exception is rewrapped: security and access errors
        /// become DOM_E_7027 and DirectoryNotFoundException becomes DOM_E_7030. The
        /// ALogUseCaseExceptions from the explicit checks are caught by the last handler and arrive
        /// as the inner exception of DOM_E_7029. The returned entries have no ALogAudit value until
        /// DetermineAuditEntryType runs.
        /// </summary>
        private DetailedFolderStatus GetDetailedAudit(string folderPath, string serverName)
        {
            try
            {
                var ret = new DetailedFolderStatus();

                if ( !Directory.Exists(folderPath) )
                {
                    throw new ALogUseCaseException(MessageID.DOM_E_7030);
                }

                // Paths of 248 characters or more are rejected before the ACL is read.
                if ( folderPath.Length >= 248 )
                {
                    throw new ALogUseCaseException(MessageID.DOM_E_7028);
                }

                var di = Directory.GetAccessControl(folderPath, AccessControlSections.All);
                var entryList = new List<FolderAuditEntry>();

                //inherited audit entry includes
                var auditRules = di.GetAuditRules(true, true, typeof(SecurityIdentifier));
                // Identities are requested as SecurityIdentifier so that every rule carries a SID
                // that can be translated against the target server.
                foreach ( FileSystemAuditRule item in auditRules )
                {
                    FolderAuditEntry entry = new FolderAuditEntry();
                    // If the SID cannot be translated, the raw SID string is kept as Account;
                    // SetAudit parses such a string back into a SID when deleting, so the entry
                    // can still be matched.
                    try
                    {
                        string account = SidAPI.ConvertSidToAccountName(serverName, item.IdentityReference.Value);
                        entry.Account = account;
                    }
                    catch (Exception)
                    {
                        entry.Account = item.IdentityReference.Value;
                    }
                    entry.Rights = item.FileSystemRights;
                    entry.Kind = item.AuditFlags;
                    entry.Inheritance = item.InheritanceFlags;
                    entry.Propagation = item.PropagationFlags;
                    entry.IsInherited = item.IsInherited;
                    entryList.Add(entry);
                }

                ret.FullPath = folderPath;
                ret.AuditEntryList = entryList;

                return ret;
            }
            catch (SecurityException ex)
            {
                throw new ALogUseCaseException(MessageID.DOM_E_7027, ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new ALogUseCaseException(MessageID.DOM_E_7027, ex);
            }
            catch (DirectoryNotFoundException ex)
            {
                throw new ALogUseCaseException(MessageID.DOM_E_7030, ex);
            }
            catch (Exception ex)
            {
                throw new ALogUseCaseException(MessageID.DOM_E_7029, ex, ex.Message);
            }
        }

        public DetailedFolderStatus GetLocalDetailedAudit(string folderPath)
        {
            return GetDetailedAudit(folderPath, null);
        }

        /// <summary>
        /// Turns the local folder path into a UNC path on serverName and also passes serverName on
        /// for SID resolution.
        /// </summary>
        public DetailedFolderStatus GetRemoteDetailedAudit(string folderPath, string serverName)
        {
            var uncPath = CollectorUtil.ConstructUncPath(folderPath, serverName);

            return GetDetailedAudit(uncPath, serverName);
        }


        /// <summary>
        /// Uses the same UNC conversion as GetRemoteDetailedAudit and passes serverName on for
        /// account-to-SID lookups; note that the parameter order is the reverse of
        /// GetRemoteDetailedAudit.
        /// </summary>
        public bool SetSimpleAudit(string serverName, string folderPath, List<FolderAuditEntry> setEntries)
        {
            var uncPath = CollectorUtil.ConstructUncPath(folderPath, serverName);

            return SetAudit(uncPath, setEntries, serverName);
        }

        /// <summary>
        /// Local writes resolve account names with a null server name.
        /// </summary>
        public bool SetLocalAudit(string folderPath, List<FolderAuditEntry> setEntries)
        {
            return SetAudit(folderPath, setEntries);
        }

        /// <summary>
        /// Returns true when finished, and returns it at once for an empty list, before the path is
        /// checked. All entries are applied to one in-memory descriptor and written with a single
        /// SetAccessControl call, so an exception on any entry means nothing is written. Only the
        /// Deleted and Added states act; Unchanged, Modified and every other state are skipped.
        /// </summary>
        private bool SetAudit(string folderPath, List<FolderAuditEntry> setEntries, string serverName = null)
        {
            try
            {
                if ( setEntries.Count == 0 ) return true;

                if ( !Directory.Exists(folderPath) )
                {
                    throw new ALogUseCaseException(MessageID.DOM_E_7030);
                }

                if ( folderPath.Length >= 248 )
                {
                    throw new ALogUseCaseException(MessageID.DOM_E_7028);
                }

                var di = Directory.GetAccessControl(folderPath, AccessControlSections.All);

                di.SetAuditRuleProtection(
                    false, //親フォルダから監査設定を継承を可能とする
                    true // 親フォルダからの監査設定を現在の所と同じものとする
                    );

                foreach ( var entry in setEntries )
                {
                    switch ( entry.RowState )
                    {
                        // Rebuilds a rule from the entry's stored rights, inheritance, propagation
                        // and flags so that RemoveAuditRule can match it. If the name lookup
                        // fails, Account is parsed as a SID string. If that also fails, the
                        // exception surfaces as MGR_E_0004.
                        case DataRowState.Deleted:
                            SecurityIdentifier sid;
                            try
                            {
                                sid = SidAPI.ConvertAccountNameToSid(serverName, entry.Account);
                            }
                            catch (Exception)
                            {
                                sid = new SecurityIdentifier(entry.Account);
                            }
                            var rule =
                                new FileSystemAuditRule(sid, entry.Rights, entry.Inheritance, entry.Propagation,
                                    entry.Kind);
                            di.RemoveAuditRule(rule);
                            break;
                        // New rules always inherit to subfolders and files, use no propagation
                        // flags and audit both success and failure, which is the combination
                        // DetermineAuditEntryType requires before it classifies a rule. Rights
                        // come from ALogAudit; a value that matches no RightsTable key makes
                        // GetAuditEntrySet throw. An unresolved account raises DOM_E_7031, which
                        // the last handler wraps as the inner exception of MGR_E_0004.
                        case DataRowState.Added:
                            SecurityIdentifier targetSid = null;
                            try
                            {
                                targetSid = SidAPI.ConvertAccountNameToSid(serverName, entry.Account);
                            }
                            catch (Win32Exception ex)
                            {
                                throw new ALogUseCaseException(MessageID.DOM_E_7031, ex, entry.Account);
                            }

                            FileSystemAuditRule newrule = new FileSystemAuditRule(
                                targetSid,
                                this.GetAuditEntrySet(entry.ALogAudit),
                                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                                PropagationFlags.None,
                                AuditFlags.Success | AuditFlags.Failure
                                );
                            di.AddAuditRule(newrule);
                            break;
                    }

                }
                // The audit-rule protection change made above is saved in the same call as the
                // rule changes.
                Directory.SetAccessControl(folderPath, di);
            }
            catch (SecurityException ex)
            {
                throw new ALogUseCaseException(MessageID.DOM_E_7027, ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new ALogUseCaseException(MessageID.DOM_E_7027, ex);
            }
            catch (DirectoryNotFoundException ex)
            {
                throw new ALogUseCaseException(MessageID.DOM_E_7030, ex);
            }
            catch (Exception ex)
            {
                throw new ALogUseCaseException(MessageID.MGR_E_0004, ex, folderPath);
            }

            return true;
        }


        /// <summary>
        /// Sets ALogAudit on every entry in place and returns the same object. Only entries that
        /// audit both success and failure are classified; all others get None. WindowsFileServer
        /// uses the file-server test, and every other server type uses the directory-server test.
        /// </summary>
        public DetailedFolderStatus DetermineAuditEntryType(
            TargetServerType serverType,
            DetailedFolderStatus detailedFolderStatus)
        {
            // The masks are computed once per call and shared by reference with the test methods,
            // instead of being rebuilt for each entry.
            BitmaskCache cache;
            cache.fileFullControl = GetAuditEntrySet(SimpleAudit4ALog.FullControl);
            cache.fileAccessLogRights = GetAuditEntrySet(SimpleAudit4ALog.FileAccess);
            cache.fileChangePermissions = GetAuditEntrySet(SimpleAudit4ALog.PermissionChange);
            cache.fileCIFSAccess = GetAuditEntrySet(SimpleAudit4ALog.CIFSAccess);
            cache.fileCOnTapAccess = GetAuditEntrySet(SimpleAudit4ALog.COnTapAccess);

            foreach ( var entry in detailedFolderStatus.AuditEntryList )
            {
                var state = SimpleAudit4ALog.None;
                if ( (entry.Kind & (AuditFlags.Success | AuditFlags.Failure))
                     == (AuditFlags.Success | AuditFlags.Failure) )
                {
                    switch ( serverType )
                    {
                        case TargetServerType.WindowsDirectoryServer:
                            state = TestDsAuditFlags(entry.Rights, ref cache);
                            break;
                        case TargetServerType.WindowsFileServer:
                            state = TestFsAuditFlags(entry.Rights, ref cache);
                            break;
                        default:
                            state = TestDsAuditFlags(entry.Rights, ref cache);
                            break;
                    }
                }
                entry.ALogAudit = state;
            }

            return detailedFolderStatus;
        }

        /// <summary>
        /// ORs together the rights of every RightsTable key whose bits are all present in
        /// auditType, so a combined value yields the union of its parts. The aggregation starts at
        /// 0; when no key matches, the result stays 0 and ArgumentException is thrown.
        /// </summary>
        private FileSystemRights GetAuditEntrySet(SimpleAudit4ALog auditType)
        {
            var result = this.RightsTable
                .Where(item => auditType.HasFlag(item.Key))
                .Select(a => a.Value)
                .Aggregate((FileSystemRights)0, (x, y) => x | y);
            if (result == 0)
            {
                throw new ArgumentException("Invalid auditType.");
            }

            return result;
        }

        /// <summary>
        /// Maps each category to the rights that a rule must contain to count as that category.
        /// FileAccess and CIFSAccess differ only by ReadAttributes, and COnTapAccess is CIFSAccess
        /// plus ChangePermissions.
        /// </summary>
        private Dictionary<SimpleAudit4ALog, FileSystemRights> RightsTable { get; } =
            new Dictionary<SimpleAudit4ALog, FileSystemRights>()
            {
                { SimpleAudit4ALog.FileAccess,
                    FileSystemRights.ReadData
                    | FileSystemRights.WriteData
                    | FileSystemRights.AppendData
                    | FileSystemRights.DeleteSubdirectoriesAndFiles //Delete subfolders and files
                    | FileSystemRights.ReadAttributes
                    | FileSystemRights.Delete },
                { SimpleAudit4ALog.PermissionChange, FileSystemRights.ChangePermissions },
                { SimpleAudit4ALog.UndefinedFileSystemRightsWithoutSynchronize,
                    FileSystemRights.ReadExtendedAttributes
                    | FileSystemRights.WriteExtendedAttributes
                    | FileSystemRights.ExecuteFile
                    | FileSystemRights.WriteAttributes
                    | FileSystemRights.ReadPermissions
                    | FileSystemRights.TakeOwnership },
                { SimpleAudit4ALog.CIFSAccess,
                    FileSystemRights.ReadData
                    | FileSystemRights.WriteData
                    | FileSystemRights.AppendData
                    | FileSystemRights.DeleteSubdirectoriesAndFiles
                    | FileSystemRights.Delete },
                { SimpleAudit4ALog.COnTapAccess,
                    FileSystemRights.ReadData
                    | FileSystemRights.WriteData
                    | FileSystemRights.AppendData
                    | FileSystemRights.DeleteSubdirectoriesAndFiles
                    | FileSystemRights.Delete
                    | FileSystemRights.ChangePermissions },
            };

        [StructLayout(LayoutKind.Auto)]
        private struct BitmaskCache
        {
            public FileSystemRights fileFullControl;
            public FileSystemRights fileAccessLogRights;
            public FileSystemRights fileChangePermissions;
            public FileSystemRights fileCOnTapAccess;
            public FileSystemRights fileCIFSAccess;
        }

        /// <summary>
        /// In the directory-server test, PermissionChange is reported only when the whole
        /// FileAccess mask is also present. Example: rights holding the FileAccess mask and the
        /// PermissionChange mask give both flags, while the PermissionChange mask alone gives
        /// neither. FullControl is tested on its own.
        /// </summary>
        private static SimpleAudit4ALog TestDsAuditFlags(
            FileSystemRights fileSystemRights
            , ref BitmaskCache cache)
        {
            var result = SimpleAudit4ALog.None;

            if ( (fileSystemRights & cache.fileFullControl) == cache.fileFullControl )
            {
                result |= SimpleAudit4ALog.FullControl;
            }

            if ( (fileSystemRights & cache.fileAccessLogRights) == cache.fileAccessLogRights )
            {
                result |= SimpleAudit4ALog.FileAccess;
                if ( (fileSystemRights & cache.fileChangePermissions) == cache.fileChangePermissions )
                {
                    result |= SimpleAudit4ALog.PermissionChange;
                }
            }

            return result;
        }

        /// <summary>
        /// In the file-server test every mask is checked on its own, so the PermissionChange mask
        /// alone already yields PermissionChange here, unlike the directory-server test.
        /// </summary>
        private static SimpleAudit4ALog TestFsAuditFlags(
            FileSystemRights fileSystemRights
            , ref BitmaskCache cache)
        {
            var result = SimpleAudit4ALog.None;

            if ( (fileSystemRights & cache.fileFullControl) == cache.fileFullControl )
            {
                result |= SimpleAudit4ALog.FullControl;
            }

            if ( (fileSystemRights & cache.fileCOnTapAccess) == cache.fileCOnTapAccess )
            {
                result |= SimpleAudit4ALog.COnTapAccess;
            }

            if ( (fileSystemRights & cache.fileCIFSAccess) == cache.fileCIFSAccess )
            {
                result |= SimpleAudit4ALog.CIFSAccess;
            }

            if ( (fileSystemRights & cache.fileChangePermissions) == cache.fileChangePermissions )
            {
                result |= SimpleAudit4ALog.PermissionChange;
            }

            return result;
        }
    }
}
