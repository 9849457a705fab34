/*
 * Compound configuration whose Server property treats the base server as a
 * SqlServerLogTargetConfig, and whose display string is built from that server's output kinds.
 */
using System;
using System.Runtime.Serialization;
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;

namespace ALog.Domain.LogTargets.SqlServer
{
    // SqlServer has several raw log targets.
    [Serializable]
    [DataContract]
    public class CompoundSqlServerLogTargetConfig : CompoundLogTargetConfig
    {
        [DataMember]
        [ClassOptionSchema(Label = AppTextID.ClassLabel_Common_Server)]
        public SqlServerLogTargetConfig Server
        {
            // The as-cast yields null when the base server is some other config type, and
            // OutKindDisplayString then returns null.
            get { return base.Server as SqlServerLogTargetConfig; }
            set { base.Server = value; }
        }

        [DataMember]
        public override string OutKindDisplayString
        {
            get
            {
                return this.Server == null ? null : this.Server.OutKinds.ToDisplay();
            }
        }
    }
}
