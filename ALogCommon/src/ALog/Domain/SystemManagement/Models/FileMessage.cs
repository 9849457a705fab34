using System;
using System.Runtime.Serialization;

namespace ALog.Domain.SystemManagement.Models
{
    /// <summary>
    /// A file handed over whole through the agent API: its name and its bytes.
    /// </summary>
    [DataContract, Serializable]
    public class FileMessage
    {
        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public byte[] Data { get; set; }
    }
}
