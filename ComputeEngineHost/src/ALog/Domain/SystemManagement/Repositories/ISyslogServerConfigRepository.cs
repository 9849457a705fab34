/*
 * Repository contract for loading and saving the SyslogServerConfig that the syslog listeners are
 * built from.
 */
using ALog.Domain.Common;
using ALog.Domain.LogTargets.Syslog;

namespace ALog.Domain.SystemManagement.Repositories
{
    public interface ISyslogServerConfigRepository : IRepository
    {
        SyslogServerConfig Find();

        void Store(SyslogServerConfig config);
    }
}
