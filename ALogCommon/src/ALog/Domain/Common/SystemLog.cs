/*
 * Data contracts for returning system log entries a page at a time: the page number, a total count
 * and that page's entries. The entry list starts empty rather than null.
 */
using ALog.Domain.Common;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ALog.Domain.Common
{
    [Serializable]
    [DataContract]
    public class SystemLog
    {
        public SystemLog()
        {
            this.TotalCount = 0;
            this.Data = new List<SystemLogEntity>();
        }

        [DataMember]
        public long PageNo { get; set; }
        [DataMember]
        public long TotalCount { get; set; }
        [DataMember]
        public List<SystemLogEntity> Data { get; set; }
    }

    /// <summary>
    /// TotalCount here has no DataMember attribute, so data-contract serialization leaves it out.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SystemLogEntityInternal : SystemLogEntity
    {
        public long TotalCount { get; set; }
    }
}
