/*
 * A schedule with no period and a zero interval whose NextJob always returns DateTime.MaxValue,
 * whatever the previous run time.
 */
using WELTERIX.Tools.TriggerSchedule.Definition;
using System;

namespace WELTERIX.Tools.TriggerSchedule
{
    public class TriggerScheduleOnce : ITriggerSchedule
    {
        private DateTime? _NextRun;

        public TriggerScheduleOnce()
        {
            _NextRun = DateTime.UtcNow;
        }

        public IPeriod Period => null;

        public TimeSpan Interval => TimeSpan.Zero;

        public DateTime NextJob(DateTime lastJob)
        {
            return DateTime.MaxValue;
        }
    }
}
