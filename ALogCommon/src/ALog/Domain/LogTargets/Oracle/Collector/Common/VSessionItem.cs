/*
 * Holds one session row as text fields logon_time, audsid, module, username and machine, plus an
 * integer type.
 */
using System;

namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    public class VSessionItem
    {
        public int type;
        public String logon_time;
        public String audsid;
        public String module;
        public String username;
        public String machine;
    }
}
