/*
 * Carries an untyped argument handed to the main process for one run.
 */
namespace ALog.Domain.TaskFoundation
{
    public class ALogTaskRunTimeParameter
    {
        public object MainProcessArgument { get; set; }
    }
}
