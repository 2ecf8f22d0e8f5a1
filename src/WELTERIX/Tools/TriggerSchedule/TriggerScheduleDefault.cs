/*
 * A repeating schedule that proposes run times spaced by a fixed interval and skips any that fall
 * outside its period. NextJob walks forward from the previous run one interval at a time until the
 * period accepts a candidate. Equality and hashing both use the period and the interval together.
 */
using WELTERIX.Tools.TriggerSchedule.Definition;
using System;
using System.Collections.Generic;

namespace WELTERIX.Tools.TriggerSchedule
{
    public class TriggerScheduleDefault : ITriggerSchedule, IEquatable<TriggerScheduleDefault>
    {
        public TriggerScheduleDefault(IPeriod period, TimeSpan interval)
        {
            Period = period;
            Interval = interval;
        }

        public IPeriod Period { get; }

        public TimeSpan Interval { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as TriggerScheduleDefault);
        }

        public bool Equals(TriggerScheduleDefault other)
        {
            return other != null &&
                   EqualityComparer<IPeriod>.Default.Equals(Period, other.Period) &&
                   Interval.Equals(other.Interval);
        }

        public override int GetHashCode()
        {
            var hashCode = -1269934244;
            hashCode = hashCode * -1521134295 + EqualityComparer<IPeriod>.Default.GetHashCode(Period);
            hashCode = hashCode * -1521134295 + Interval.GetHashCode();
            return hashCode;
        }

        public DateTime NextJob(DateTime lastJob)
        {
            // Candidates run from lastJob plus one interval up to lastJob plus 501 intervals. With
            // one hour, hours 9 to 17 and a last run at 16:30, the first accepted candidate is
            // 9:30 the next day.
            DateTime dt = lastJob + Interval;
            int attempts = 0;
            do
            {
                if (Period.InPeriod(dt))
                {
                    return dt;
                }
                dt = dt + Interval;
                attempts++;
            }
            while (attempts <= 500);

            // If the period accepts none of the 501 candidates, DateTime.MaxValue is returned.
            return DateTime.MaxValue;
        }

        public static bool operator ==(TriggerScheduleDefault left, TriggerScheduleDefault right)
        {
            // The default comparer treats two null references as equal and a single null as
            // unequal.
            return EqualityComparer<TriggerScheduleDefault>.Default.Equals(left, right);
        }

        public static bool operator !=(TriggerScheduleDefault left, TriggerScheduleDefault right)
        {
            return !(left == right);
        }
    }
}
