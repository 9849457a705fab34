/*
 * Extends the compound log target configuration for Oracle. It narrows the inherited Server to
 * OracleLogTargetConfig, derives the output-kind display text from that server, and adds a
 * serialized flag for updating event log settings, which ToString appends after the base
 * description.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;
using System;
using System.Runtime.Serialization;

namespace ALog.Domain.LogTargets.Oracle
{
    /// <summary>
    /// Oracle ログターゲット構成
    /// </summary>
    [Serializable]
    [DataContract]
    public class CompoundOracleLogTargetConfig : CompoundLogTargetConfig
    {
        #region データメンバ

        /// <summary>
        /// Oracle ログターゲットサーバ構成オブジェクト
        /// </summary>
        [ClassOptionSchema(Label = AppTextID.LABEL_ORACLE_TITLE)]
        [DataMember]
        public new OracleLogTargetConfig Server
        {
            // Uses as, so a base server of any other type reads as null instead of throwing, and
            // OutKindDisplayString then yields null.
            get { return base.Server as OracleLogTargetConfig; }
            set { base.Server = value; }
        }

        /// <summary>
        /// 出力種別テキスト
        /// </summary>
        [DataMember]
        public override string OutKindDisplayString
        {
            get { return this.Server?.OutKinds.ToDisplay(); }
        }

        /// <summary>
        /// イベントログ設定更新有無
        /// </summary>
        [DataMember(Name = "EnablesEventLog")]
        public bool UpdatesEventLogConfiguration { get; set; }

        #endregion


        public override string ToString()
        {
            return $"{base.ToString()}, EnablesEventLog={this.UpdatesEventLogConfiguration}";
        }
    }
}
