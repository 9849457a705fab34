/*
 * Implements the main-process contract with no real work: it logs the task ID and returns a fixed
 * finished result.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;

namespace ALog.Domain.TaskFoundation
{
    public class NullMainProcess : IMainProcess
    {
        public MainProcessResult Execute(ALogTaskContext context)
        {
            var logger = InternalLog.GetLogger();
            logger.Info("NullMainProcess is called. [TaskID={0}]", context.Config.ID);

            return new MainProcessResult("Null process finished.");
        }

        public MainProcessInfo GetProcessInfo(ALogTaskContext context)
        {
            // Returns fixed placeholder identity values and the INF00007 message.
            return new MainProcessInfo("null main-process id", "null server name", "null server type", true, MessageID.INF00007, new AppText("detail"));
        }
    }
}
