/*
 * SystemLogEntity variant whose Content and Detail are cut to MaxLength when read. The full text
 * and its length are kept, and both lengths travel in the data contract so a receiver can tell
 * when text was cut.
 */
using System;
using System.Runtime.Serialization;

using ALog;
using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    [Serializable]
    [DataContract]
    public class SystemLogEntityLimited : SystemLogEntity
    {
        public int MaxLength { get; set; }

        /// <summary>
        /// SharePointへのアップロード後、
        /// SharePointからのダウンロード時にはContentが書かれて
        /// CotentBodyは書き込まれないことを前提
        /// </summary>
        [IgnoreDataMember]
        private string ContentBody { get; set; }

        [DataMember]
        public string Content
        {
            get
            {
                // Example: with MaxLength 5 and ContentBody "abcdefgh", Content returns "abcde"
                // and ContentLength reports 8.
                return MaxLength > 0 && MaxLength < ContentBody.Length ? ContentBody.Substring(0, MaxLength) : ContentBody;
            }
            set
            {
                ContentBody = value;
            }
        }

        [DataMember]
        private int ContentLength { get { return ContentBody.Length; } set { } }

        /// <summary>
        /// SharePointへのアップロード後、
        /// SharePointからのダウンロード時にはDetailが書かれて
        /// DetailBodyは書き込まれないことを前提
        /// </summary>
        [IgnoreDataMember]
        private string DetailBody { get; set; }

        [DataMember]
        public string Detail
        {
            get
            {
                return MaxLength > 0 && MaxLength < DetailBody.Length ? DetailBody.Substring(0, MaxLength) : DetailBody;
            }
            set
            {
                DetailBody = value;
            }
        }

        [DataMember]
        private int DetailLength { get { return DetailBody.Length; } set { } }

        public SystemLogEntityLimited(SystemLogEntity entity, int maxLength = 0)
        {
            // As in ToNotificationText, zero or less becomes int.MaxValue, which means no
            // truncation.
            if (!(maxLength > 0)) maxLength = int.MaxValue;

            MaxLength = maxLength;
            InstanceID = entity.InstanceID;
            Level = entity.Level;
            ExecDateTime = entity.ExecDateTime;
            UserId = entity.UserId;
            ServerName = entity.ServerName;
            ServerType = entity.ServerType;
            MessageID = entity.MessageID;
            Content = entity.Content;
            Detail = entity.Detail;
            SourceID = entity.SourceID;
        }
    }
}
