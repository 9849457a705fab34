using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALog.Domain.LogTargets.Common.Auditor
{
    /// <summary>
    /// The event log settings of one server, one entry per log.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EventLogConfigParameterCollection
    {
        public EventLogConfigParameterCollection(List<EventLogConfigParameter> parameters)
        {
            this.Parameters = parameters;
        }

        [DataMember]
        public List<EventLogConfigParameter> Parameters { get; set; }
    }
}
