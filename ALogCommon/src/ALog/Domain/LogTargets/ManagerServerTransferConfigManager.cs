/*
 * Wraps a list of transfer server settings and exposes that list's search, removal and iteration
 * methods, so callers work with the collection through this type. Every method delegates to the
 * one list that the constructors create, and that list is the only serialized member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ALog.Domain.LogTargets
{ 
    [Serializable]
    [DataContract]
    public class ManagerServerTransferConfigManager
    {
        [DataMember]
        public List<ManagerServerTransferConfig> ManagerServerTransferConfigs { get; set; }

        [IgnoreDataMember]
        [XmlIgnore]
        public int Count { get { return this.ManagerServerTransferConfigs.Count; } }

        public ManagerServerTransferConfigManager()
        {
            this.ManagerServerTransferConfigs = new List<ManagerServerTransferConfig>();
        }

        /// <summary>
        /// AddRange copies the entries into this object's own list, so later changes to the passed
        /// list are not reflected here. A null argument throws.
        /// </summary>
        public ManagerServerTransferConfigManager(List<ManagerServerTransferConfig> configs)
            : this()
        {
            this.ManagerServerTransferConfigs.AddRange(configs);
        }

        public void Add(ManagerServerTransferConfig config)
        {
            this.ManagerServerTransferConfigs.Add(config);
        }

        /// <summary>
        /// Returns null when nothing matches, as FirstOrDefault below does too.
        /// </summary>
        public ManagerServerTransferConfig Find(Predicate<ManagerServerTransferConfig> match)
        {
            return this.ManagerServerTransferConfigs.Find(match);
        }

        public ManagerServerTransferConfig FirstOrDefault(Func<ManagerServerTransferConfig, bool> match)
        {
            return this.ManagerServerTransferConfigs.FirstOrDefault(match);
        }

        public int RemoveAll(Predicate<ManagerServerTransferConfig> match)
        {
            return this.ManagerServerTransferConfigs.RemoveAll(match);
        }

        /// <summary>
        /// Returns a new list of the matches, whereas the overload without a predicate returns the
        /// internal list itself.
        /// </summary>
        public IEnumerable<ManagerServerTransferConfig> FindAll(Predicate<ManagerServerTransferConfig> match)
        {
            return this.ManagerServerTransferConfigs.FindAll(match);
        }

        public IEnumerable<ManagerServerTransferConfig> FindAll()
        {
            return this.ManagerServerTransferConfigs;
        }

        public void ForEach(Action<ManagerServerTransferConfig> action)
        {
            this.ManagerServerTransferConfigs.ForEach(action);
        }

        /// <summary>
        /// Yields lazily, so changing the list while this sequence is being enumerated throws.
        /// </summary>
        public IEnumerable<string> GetIDs()
        {
            foreach (var config in this.ManagerServerTransferConfigs)
            {
                yield return config.serverId;
            }
        }
    }
}
