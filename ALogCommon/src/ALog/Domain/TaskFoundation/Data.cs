/*
 * Stores an ALogTaskContext on Quartz job details and triggers, and a run-time parameter on
 * triggers, in their JobDataMap. Each value sits under the full name of its type, so a job and its
 * trigger use the same key in separate maps. A Set replaces whatever the matching Get would have
 * returned.
 */
using ALog.Domain.Common;
using Quartz;
using Quartz.Util;

namespace ALog.Domain.TaskFoundation
{
    /////////////////////////////////////////////////////////////////////
    // Extention class for storing in Quartz JobDataMap
    public static class JobDetailExtensions
    {
        /// <summary>
        /// The key is the namespace-qualified type name, the same string TriggerExtensions uses for
        /// the context.
        /// </summary>
        private static readonly string TaskContextKey = typeof(ALogTaskContext).ToString();

        public static ALogTaskContext GetTaskContext(this IJobDetail jobDetail)
        {
            // The cast throws InvalidCastException if a value of another type was stored under
            // this key.
            return (ALogTaskContext)jobDetail.JobDataMap[TaskContextKey];
        }

        public static void SetTaskContext(this IJobDetail jobDetail, ALogTaskContext taskContext)
        {
            jobDetail.JobDataMap[TaskContextKey] = taskContext;
        }
    }

    public static class TriggerExtensions
    {
        private static readonly string TaskContextKey = typeof(ALogTaskContext).ToString();
        private static readonly string RunTimeParameterKey = typeof(ALogTaskRunTimeParameter).ToString();

        public static ALogTaskContext GetTaskContext(this ITrigger trigger)
        {
            return (ALogTaskContext)trigger.JobDataMap[TaskContextKey];
        }

        public static void SetTaskContext(this ITrigger trigger, ALogTaskContext taskContext)
        {
            trigger.JobDataMap[TaskContextKey] = taskContext;
        }

        public static ALogTaskRunTimeParameter GetRunTimeParameter(this ITrigger trigger)
        {
            return (ALogTaskRunTimeParameter)trigger.JobDataMap[RunTimeParameterKey];
        }

        public static void SetRunTimeParameter(this ITrigger trigger, ALogTaskRunTimeParameter runtimeParameter)
        {
            trigger.JobDataMap[RunTimeParameterKey] = runtimeParameter;
        }
    }
}
