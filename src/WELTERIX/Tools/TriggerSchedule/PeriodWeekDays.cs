/*
 * Matches moments that fall on any day in a fixed set of days of the week.
 */
using WELTERIX.Tools.TriggerSchedule.Definition;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WELTERIX.Tools.TriggerSchedule
{
    public class PeriodWeekDays : IPeriod
    {
        private readonly List<DayOfWeek> _Days;

        public PeriodWeekDays(params DayOfWeek[] dayOfWeeks)
        {
            // Copies the days, so later changes to the caller's array or sequence do not affect
            // matching.
            _Days = dayOfWeeks.ToList();
        }

        public PeriodWeekDays(IEnumerable<DayOfWeek> days)
        {
            _Days = days.ToList();
        }

        public bool InPeriod(DateTime now)
        {
            // An empty set matches no day, and a day listed twice changes nothing.
            return _Days.Contains(now.DayOfWeek);
        }

        public bool Equals(IPeriod other)
        {
            return false;
        }
    }
}
