/*
 * Carries everything an appender needs at run time in one object: its typed config plus a logger,
 * a rotate ticker manager and a cancellation token. The config objects' MakeInstance methods fill
 * in the last three through object initializers.
 */
using ALog.Domain.Common;
using System.Threading;

namespace ALog.Domain.LogTargets.Syslog
{
    /// <summary>
    /// Expresses Appender runtime parameters
    /// </summary>
    /// <typeparam name="T">Generic type to express parameter set</typeparam>
    public class AppenderRuntimeParameters<T>
    {
        /// <summary>
        /// Logger
        /// </summary>
        public IInternalLog Logger;

        /// <summary>
        /// Appender runtime configuration object.
        /// Cannot set up via constructor parameter.
        /// </summary>
        public T Configuration { get; set; }

        /// <summary>
        /// Cannot set up via constructor parameter
        /// </summary>
        public RotateTickerManager RotateTickerManager { get; set; }

        /// <summary>
        /// Cannot set up via constructor parameter
        /// </summary>
        public CancellationToken CancellationToken { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AppenderRuntimeParameters{T}"/> class.
        /// </summary>
        /// <param name="initParam">The initialized runtime specific configuration object</param>
        public AppenderRuntimeParameters(T initParam)
        {
            // The given config object is stored as is, not copied, so the appender and the config
            // share the same instance.
            this.Configuration = initParam;
        }
    }
}
