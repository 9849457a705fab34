/*
 * Exposes a target's configuration and the event log names an auditor should configure.
 */
using System.Collections.Generic;

namespace ALog.Domain.LogTargets.Common.Auditor
{
    public interface EventLogAuditorTrait
    {
        LogTargetConfig TargetConfig { get; }
        IEnumerable<string> EventLogNamesToConfigure { get; }
    }
}
