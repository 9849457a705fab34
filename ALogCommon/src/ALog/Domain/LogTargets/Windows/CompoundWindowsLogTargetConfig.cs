/*
 * Places a Windows event-log target configuration into the compound target configuration. Server
 * re-types the base Server slot, the display string comes from that server's output kinds, and a
 * legacy EnablesEventLog flag is carried along for serialized data.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;

namespace ALog.Domain.LogTargets.Windows
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    public class CompoundWindowsLogTargetConfig : CompoundLogTargetConfig
    {
        [DataMember]
        [ClassOptionSchema(Label = AppTextID.MessageToUser_TargetOptions_EventLogConfiguration)]
        public WindowsLogTargetConfig Server
        {
            // The as cast yields null when the base slot holds a configuration of another type.
            get { return base.Server as WindowsLogTargetConfig; }
            set { base.Server = value; }
        }

        [DataMember]
        public override string OutKindDisplayString
        {
            get
            {
                var server = this.Server;
                // Null when no Windows configuration is set.
                return server?.OutKinds.ToDisplay();
            }
        }

        #region OldTargetConfig

        /// <summary>
        /// <para>WindowsLogTargetOption contains specific controls of needed target types.</para>
        /// <para>WindowsLogTargetOption has been migrated to CompoundWindowsLogTargetConfig</para>
        /// <para>In this class, value conversion from the legacy CompoundLogTargetConfig is taken.</para>
        /// </summary>
        [DataMember(Name = "EnablesEventLog")]
        public bool UpdatesEventLogConfiguration { get; set; }

        #endregion

        public override string ToString()
        {
            // Appends the flag under that serialized name to the base description.
            return string.Format("{0}, EnablesEventLog={1}", base.ToString(), this.UpdatesEventLogConfiguration);
        }
    }
}
