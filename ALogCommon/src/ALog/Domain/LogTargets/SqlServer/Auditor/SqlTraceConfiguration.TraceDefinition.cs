using System.Collections.Generic;
using ALog.Domain.Common;

namespace ALog.Domain.LogTargets.SqlServer.Auditor
{
    public partial class SqlTraceConfiguration
    {
        /// <summary>
        /// 収集する操作の種類から、sp_trace_setevent に渡すイベントクラスIDとカラムIDを決める
        /// </summary>
        private void GetTraceDefinition(out List<string> events, out List<string> columns)
        {
            var outKinds = sqlConfig.OutKinds;
            events = new List<string>();

            if (outKinds.HasFlag(SqlOutKinds.DBLogon))
            {
                events.Add("14");   // Audit Login
                events.Add("20");   // Audit Login Failed
            }
            if (outKinds.HasFlag(SqlOutKinds.DBLogoff))
            {
                events.Add("15");   // Audit Logout
            }
            if (outKinds.HasFlag(SqlOutKinds.DBSelect, SqlOutKinds.DBInsert, SqlOutKinds.DBUpdate, SqlOutKinds.DBDelete, SqlOutKinds.DBRawSql))
            {
                events.Add("10");   // RPC:Completed
                events.Add("12");   // SQL:BatchCompleted
            }
            if (outKinds.HasFlag(SqlOutKinds.DBAdmin))
            {
                events.AddRange(new[]
                {
                    "102",  // Audit Database Scope GDR Event
                    "103",  // Audit Schema Object GDR Event
                    "104",  // Audit AddLogin Event
                    "105",  // Audit Login GDR Event
                    "106",  // Audit Login Change Property Event
                    "108",  // Audit Add Login to Server Role Event
                    "109",  // Audit Add DB User Event
                    "110",  // Audit Add Member to DB Role Event
                    "111",  // Audit Add Role Event
                    "115",  // Audit Backup/Restore Event
                    "116",  // Audit DBCC Event
                    "117",  // Audit Change Audit Event
                    "128",  // Audit Database Management Event
                    "129",  // Audit Database Object Management Event
                    "130",  // Audit Database Principal Management Event
                    "131",  // Audit Schema Object Management Event
                });
            }
            if (outKinds.HasFlag(SqlOutKinds.ErrorOutput))
            {
                events.Add("33");   // Exception
            }
            if (outKinds.HasFlag(SqlOutKinds.MessageOutput))
            {
                events.Add("162");  // User Error Message
            }

            columns = new List<string>
            {
                "1",    // TextData
                "6",    // NTUserName
                "7",    // NTDomainName
                "8",    // HostName
                "9",    // ClientProcessID
                SP_APP_FILTER_COLUMN_ID,    // ApplicationName
                SP_USER_FILTER_COLUMN_ID,   // LoginName
                "12",   // SPID
                "14",   // StartTime
                "15",   // EndTime
                "21",   // EventSubClass
                "26",   // ServerName
                "27",   // EventClass
                "31",   // Error
                "34",   // ObjectName
                SP_DB_FILTER_COLUMN_ID,     // DatabaseName
                "51",   // EventSequence
            };
        }
    }
}
