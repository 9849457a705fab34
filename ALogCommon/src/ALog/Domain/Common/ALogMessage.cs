/*
 * Carries a message ID, its format arguments, a detail text and a solution text, and builds the
 * display message on demand from the ID and arguments through MessageIDExtensions. In the data
 * contract the ID goes out as its enum name through IDStr and the message as rendered text, while
 * the raw ID and Args are not serialized.
 */
using ALog.Domain.Common.Resources;
using System;
using System.Runtime.Serialization;

namespace ALog.Domain.Common
{
    /// <summary>
    /// ALogメッセージ
    /// </summary>
    [Serializable]
    [DataContract]
    public class ALogMessage
    {
        public ALogMessage()
        {
        }

        public ALogMessage(MessageID msgID, params object[] args)
        {
            ID = msgID;
            Args = args;
            MessageDetail = ""; 
            Solution = MessageIDExtensions.ToSolution(msgID);
        }

        /// <summary>
        /// Copies from an exception: the detail is its MessageDetailForUser, which by default is
        /// its full ToString, and the solution is SolutionForUser, so subclasses that override
        /// these change what is copied.
        /// </summary>
        public ALogMessage(ALogException ex)
        {
            this.ID = ex.ID;
            this.Args = ex.Content.Args;
            this.MessageDetail = ex.MessageDetailForUser;
            this.Solution = ex.SolutionForUser;
        }

        [IgnoreDataMember]
        public MessageID ID { get; set; }

        [DataMember(Name = "ID")]
        public string IDStr
        {
            get { return this.ID.ToString(); }
        }

        [IgnoreDataMember]
        public object[] Args { get; set; }

        [DataMember]
        public string Message
        {
            get { return MessageIDExtensions.ToMessage(ID, Args); }
        }

        [DataMember]
        public virtual string MessageDetail { get; set; }

        [DataMember]
        public virtual string Solution { get; set; }
    }
}
