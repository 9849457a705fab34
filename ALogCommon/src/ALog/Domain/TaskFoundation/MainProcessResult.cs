/*
 * Wraps the text summary of a main-process run, fixed at construction.
 */
namespace ALog.Domain.TaskFoundation
{
    public class MainProcessResult
    {
        public MainProcessResult(string summary)
        {
            Summary = summary;
        }

        public string Summary { get; private set; }
    }
}
