/*
 * A syslog message carrying time, severity, facility, host name and text. GetBytes yields its
 * encoded form as a byte array.
 */
using System;

namespace ALog.Domain.Common.Utilities.Syslog
{
    public interface IMessageFrame
    {
        /// <summary>送信時刻</summary>
        DateTime Date { get; set; }
        /// <summary>深刻度</summary>
        Severity Severity { get; set; }
        /// <summary>種類</summary>
        Facility Facility { get; set; }
        /// <summary>ホストネーム</summary>
        string HostName { get; set; }
        /// <summary>メッセージ内容</summary>
        string Message { get; set; }

        byte[] GetBytes();
    }
}
