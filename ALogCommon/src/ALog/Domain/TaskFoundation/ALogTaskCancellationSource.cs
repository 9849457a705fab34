/*
 * Pairs a plain cancellation flag with a CancellationTokenSource, so one Cancel call sets both and
 * callers can either poll the flag or pass the token on.
 */
using System.Threading;

namespace ALog.Domain.TaskFoundation
{
    public class ALogTaskCancellationSource
    {
        public ALogTaskCancellationSource()
        {
            IsCancellationRequested = false;
        }

        public bool IsCancellationRequested { get; private set; }

        public CancellationTokenSource TokenSource { get; } = new CancellationTokenSource();

        public void Cancel()
        {
            IsCancellationRequested = true;
            TokenSource.Cancel();
        }
    }
}
