/*
 * Repository contract for loading and saving the single AppenderConfig.
 */
using ALog.Domain.Common;
using ALog.Domain.LogTargets.Syslog;

namespace ALog.Domain.SystemManagement.Repositories
{
    public interface IAppenderConfigRepository : IRepository
    {
        AppenderConfig Find();

        void Store(AppenderConfig config);
    }
}
