/*
 * Serializable configuration of one task and the factory for its Quartz objects. The main process
 * is stored by type name and resolved by reflection, next to the pre- and post-process commands
 * and a list of schedules. CreateJobDetail builds a job that runs ALogTask with a new
 * ALogTaskContext attached. CreateTriggers turns each schedule into zero or more triggers in one
 * fixed group, numbering them JobName-1, JobName-2 and so on across all schedules.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;
using Quartz;
using Quartz.Impl;
using Quartz.Impl.Triggers;

namespace ALog.Domain.TaskFoundation
{
    [Serializable]
    [DataContract]
    public class ALogTaskConfig
    {
        public ALogTaskConfig()
        {
            // A fresh config is enabled, has no schedules and two disabled custom processes, and
            // gets a new GUID as ID, which also becomes the Quartz job name.
            IsEnabled = true;
            Schedules = new List<ScheduleItem>();
            PreProcess = new CustomProcess();
            PostProcess = new CustomProcess();
            ID = Guid.NewGuid().ToString();
        }

        [DataMember]
        public string ID { get; set; }

        [DataMember]
        public String Name { get; set; }

        /// <summary>
        /// Belongs to no data member and is ignored for XML, so it is not restored when a config is
        /// loaded.
        /// </summary>
        [XmlIgnore]
        public AppText DisplayName { get; set; }

        [DataMember]
        public Boolean IsEnabled { get; set; }

        [DataMember]
        public List<ScheduleItem> Schedules { get; set; }

        [DataMember]
        [ClassOptionSchema(Label = Common.Resources.AppTextID.プリプロセス実行, Help = Common.Resources.AppTextID.プリプロセス実行help)]
        public CustomProcess PreProcess { get; set; }

        [XmlIgnore]
        [IgnoreDataMember]
        public Type MainProcess
        {
            get
            {
                // Every read scans every type of every loaded assembly for an exact full-name
                // match, so the assembly holding the main process has to be loaded already.
                var type = AppDomain.CurrentDomain.GetAssemblies().Cast<System.Reflection.Assembly>()
                    .Select(a => a.GetTypes())
                    .SelectMany(types => types)
                    .FirstOrDefault(t => t.FullName == MainProcessName);

                // A missing type and a type that does not implement IMainProcess raise the same
                // ArgumentException.
                if (type == null || !type.GetInterfaces().Contains(typeof(IMainProcess)))
                    throw new ArgumentException($"MainProcess [{MainProcessName}] does not implement IAlogMainProcess.");
                return type;
            }
            set
            {
                if (value == null || !value.GetInterfaces().Contains(typeof(IMainProcess)))
                    throw new ArgumentException($"value [{value}] does not implement IAlogMainProcess.");
                // Only the full name is stored; reading it back depends on the lookup in the
                // getter.
                this.MainProcessName = value.FullName;
            }
        }

        [DataMember]
        public String MainProcessName { get; set; }

        [DataMember]
        [ClassOptionSchema(Label = Common.Resources.AppTextID.ポストプロセス実行, Help = Common.Resources.AppTextID.ポストプロセス実行help)]
        public CustomProcess PostProcess { get; set; }

        [DataMember]
        public string ParentTaskID { get; set; }

        /// <summary>
        /// Every task uses this one group, which ALogTask relies on to tell scheduled triggers from
        /// manual ones.
        /// </summary>
        private const String jobGroupName = "ALogSchedulerGroup";

        [IgnoreDataMember]
        [XmlIgnore]
        public string JobName { get => ID; }

        [IgnoreDataMember]
        [XmlIgnore]
        public string GroupName => jobGroupName;

        public bool IsSubTaskOf(ALogTaskConfig other)
        {
            // A task is a subtask of another when its ParentTaskID matches that task's ID through
            // EqualsCI.
            return this.ParentTaskID.EqualsCI(other.ID);
        }

        public IJobDetail CreateJobDetail(IUnitOfWorkFactory uowFactory, object appData)
        {
            // Quartz instantiates ALogTask for each firing, and that instance reads the context
            // attached on the next line.
            var job = new JobDetailImpl(this.JobName, this.GroupName, typeof(ALogTask), true, false);
            job.SetTaskContext(new ALogTaskContext(this, uowFactory, appData));
            return job;
        }

        public List<ITrigger> CreateTriggers()
        {
            // One value of now is taken for all schedules, so their comparisons agree.
            var nowOffset = DateTimeOffset.Now;
            var triggers = new List<ITrigger>();
            var trigSeqID = 0;
            // The counter is shared by all schedules, including the cron-built ones, so trigger
            // names stay unique within the job.
            Func<string> createTriggerNameSequence = () => $"{this.JobName}-{++trigSeqID}";

            foreach (var sched in this.Schedules)
            {
                // A valid cron string overrides Type; an invalid one is ignored and the Type-based
                // branch below is used instead.
                if (!String.IsNullOrEmpty(sched.CronTab) && CronExpression.IsValidExpression(sched.CronTab))
                {
                    //CronExpression で設定された場合はここで処理を行った後 continue
                    var nextStartTime = nowOffset
                        .AddSeconds(-nowOffset.Second)
                        .AddMilliseconds(-nowOffset.Millisecond)
                        .AddMinutes(1); // 次の分のはじめから
                    var cronExprs = new List<string>() { sched.CronTab };
                    triggers.AddRange(this.CreateTriggerListFromCronExpressions(cronExprs, nextStartTime, createTriggerNameSequence));
                    continue;
                }

                switch (sched.Type)
                {
                    case ScheduleType.OneTime:
                        {
                            var startOffset = new DateTimeOffset(sched.StartDateTime);
                            // A one-time start that is already in the past yields no trigger.
                            if (startOffset < nowOffset)
                                break;
                            // Priority is the trigger's index in the list built so far, so
                            // schedules earlier in the list get lower values.
                            var priority = triggers.Count;
                            triggers.Add(new SimpleTriggerImpl()
                            {
                                Name = createTriggerNameSequence(),
                                Group = this.GroupName,
                                JobName = this.JobName,
                                JobGroup = this.GroupName,
                                Priority = priority,
                                StartTimeUtc = sched.StartDateTime.ToUniversalTime(),
                                RepeatCount = 0,
                                RepeatInterval = TimeSpan.Zero,
                                MisfireInstruction = MisfireInstruction.SimpleTrigger.RescheduleNextWithRemainingCount,
                            });
                            break;
                        }

                    case ScheduleType.Repeat:
                        {
                            var sec = sched.Interval.TotalSeconds;
                            // A zero or negative interval yields no trigger.
                            if (sec <= 0)
                                break;
                            var startOffset = new DateTimeOffset(sched.StartDateTime);
                            // Moves a past start forward by whole intervals to the first time not
                            // before now, keeping the original phase: with a 09:00 start, a
                            // 30-minute interval and now at 10:10, the 70 elapsed minutes give
                            // ceil(70/30)=3 steps, so the start becomes 10:30.
                            if (startOffset < nowOffset)
                                startOffset = startOffset.AddSeconds(Math.Ceiling((nowOffset - startOffset).TotalSeconds / sec) * sec);
                            var priority = triggers.Count;
                            triggers.Add(new SimpleTriggerImpl()
                            {
                                Name = createTriggerNameSequence(),
                                Group = this.GroupName,
                                JobName = this.JobName,
                                JobGroup = this.GroupName,
                                Priority = priority,
                                StartTimeUtc = startOffset.DateTime.ToUniversalTime(),
                                RepeatCount = SimpleTriggerImpl.RepeatIndefinitely,
                                RepeatInterval = sched.Interval,
                                MisfireInstruction = MisfireInstruction.SimpleTrigger.RescheduleNextWithRemainingCount,
                            });
                            break;
                        }

                    case ScheduleType.Daily:
                    case ScheduleType.Weekly:
                    case ScheduleType.Monthly:
                        {
                            // A monthly schedule with no months, a weekly one with no weekdays, or
                            // one that yields no cron expressions produces no trigger.
                            if ((sched.Type == ScheduleType.Monthly && !sched.ActiveMonths.Any())
                                || (sched.Type == ScheduleType.Weekly && sched.ActiveWeekDays == WeekDays.NoDay))
                                break;
                            var cronExprs = sched.ToCronExpressions();
                            if (!cronExprs.Any())
                                break;
                            // Starts at sched.StartDateTimeOfToday, or at the next whole minute
                            // once that has passed; the cron expressions then choose the actual
                            // firing times, and one schedule may add several triggers.
                            var nextStartTime = new DateTimeOffset(sched.StartDateTimeOfToday);
                            if (nextStartTime < nowOffset)
                            {
                                nextStartTime = nowOffset
                                    .AddSeconds(-nowOffset.Second)
                                    .AddMilliseconds(-nowOffset.Millisecond)
                                    .AddMinutes(1); // 次の分のはじめから
                            }
                            triggers.AddRange(this.CreateTriggerListFromCronExpressions(cronExprs, nextStartTime, createTriggerNameSequence));
                        }
                        break;
                }
            }
            return triggers;
        }

        /// <summary>
        /// Builds one cron trigger per expression, all with the same start time. Priority restarts
        /// at zero for each call because it counts only this call's list, and a missed firing is
        /// skipped rather than run late (DoNothing).
        /// </summary>
        private List<ITrigger> CreateTriggerListFromCronExpressions(List<string> cronExpressions, DateTimeOffset startTime, Func<String> createTriggerNameSequence)
        {
            var triggers = new List<ITrigger>();
            foreach (var expr in cronExpressions)
            {
                var priority = triggers.Count;
                triggers.Add(new CronTriggerImpl()
                {
                    Name = createTriggerNameSequence(),
                    Group = this.GroupName,
                    JobName = this.JobName,
                    JobGroup = this.GroupName,
                    Priority = priority,
                    StartTimeUtc = startTime.DateTime.ToUniversalTime(),
                    CronExpressionString = expr,
                    MisfireInstruction = MisfireInstruction.CronTrigger.DoNothing
                });
            }
            return triggers;
        }

        public override string ToString()
        {
            return $"[ID={ID}, Name={DisplayName}, IsEnabled={IsEnabled}, Schedules={Schedules?.ConcatWith(",")}, PreProcess={PreProcess}, MainProcess={MainProcessName}, PostProcess={PostProcess}, ParentTaskID={ParentTaskID}]";
        }
    }
}
