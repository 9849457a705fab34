using System;
using System.Runtime.Serialization;
using RenreNor.Domain.Common;
using RenreNor.Domain.Common.Resources;

namespace RenreNor.Domain.LogTargets.SqlServer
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
