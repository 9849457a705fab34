/*
 * Computes the working folder layout for one log target beneath a root folder, and carries the
 * unit-of-work factories that collection code uses. Each folder property combines Root, a fixed
 * subfolder and the target ID. The With methods change plugin settings on the same instance and
 * return it for chaining.
 */
using System.Collections.Generic;
using System.IO;
using ALog.Domain.Common;

namespace ALog.Domain.LogTargets
{
    public class LogTargetRuntimeParameters
    {
        /// <summary>
        /// Uses an empty target ID, so for Root "C:\ALog" the System property is "C:\ALog\system",
        /// with no per-target subfolder.
        /// </summary>
        public LogTargetRuntimeParameters(string rootFolderPath)
            : this(rootFolderPath, "", new NullUnitOfWorkFactory(), new NullUnitOfWorkFactory())
        {
        }

        public LogTargetRuntimeParameters(
            string rootFolderPath,
            string targetID,
            IUnitOfWorkFactory targetUowFactory,
            IUnitOfWorkFactory statusUowFactory = null)
            : this(rootFolderPath, targetID, targetUowFactory, new NullUnitOfWork(), statusUowFactory)
        {
        }

        public LogTargetRuntimeParameters(string rootFolderPath,
            string targetID,
            IUnitOfWorkFactory targetUowFactory,
            IUnitOfWork Uow,
            IUnitOfWorkFactory statusUowFactory = null)
        {
            this.Root = rootFolderPath;
            this.targetID = targetID;
            this.SystemUowFactory = targetUowFactory;
            // A missing status factory becomes a NullUnitOfWorkFactory, but a null target factory
            // or unit of work is stored as given.
            this.CollectionStatusUowFactory =
                statusUowFactory ?? new NullUnitOfWorkFactory();

            this.SystemUow = Uow;
            PluginIdList = new List<string>();
            this.pluginRoot = rootFolderPath;
        }

        public string Root { get; }
        public List<string> PluginIdList { get; private set; }

        public IUnitOfWorkFactory SystemUowFactory { get; private set; }
        public IUnitOfWorkFactory CollectionStatusUowFactory { get; private set; }

        public IUnitOfWork SystemUow { get; private set; }

        /// <summary>
        /// For Root "C:\ALog" and target "T1" this gives "C:\ALog\system\T1". The other folder
        /// properties follow the same pattern, e.g. "C:\ALog\work\eLog\T1" for CollectedRawLogs. A
        /// null target ID makes Path.Combine throw.
        /// </summary>
        public string System
        {
            get { return Path.Combine(Root, Path.Combine(@"system", this.targetID)); }
        }

        public string Temp
        {
            get { return Path.Combine(Root, Path.Combine(@"temp", this.targetID)); }
        }

        public string CollectedRawLogs
        {
            get { return Path.Combine(Root, Path.Combine(@"work\eLog", this.targetID)); }
        }

        public string EncodedRawLogs
        {
            get { return Path.Combine(Root, Path.Combine(@"work\eLogC", this.targetID)); }
        }

        public string RawLogsToTransfer
        {
            get { return Path.Combine(Root, Path.Combine(@"work\transfer", this.targetID)); }
        }

        public string RawLogs
        {
            get { return Path.Combine(Root, Path.Combine(@"work\rawLog", this.targetID)); }
        }

        private string pluginRoot;
        private readonly string targetID;

        /// <summary>
        /// Starts as the root folder until WithPluginRoot replaces it, e.g. Root "C:\ALog" gives
        /// "C:\ALog\evaruntime".
        /// </summary>
        public string PluginRoot
        {
            get { return Path.Combine(this.pluginRoot, "evaruntime"); }
        }

        public LogTargetRuntimeParameters WithPluginRoot(string pluginRootFolder)
        {
            this.pluginRoot = pluginRootFolder;
            return this;
        }

        /// <summary>
        /// Stores the caller's list itself, so later changes the caller makes to that list are seen
        /// here.
        /// </summary>
        public LogTargetRuntimeParameters WithPluginIdList(List<string> pluginIdList)
        {
            this.PluginIdList = pluginIdList;
            return this;
        }
    }
}
