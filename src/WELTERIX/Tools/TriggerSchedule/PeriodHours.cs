/*
 * Matches moments whose hour of day falls in a half-open range of whole hours, start included and
 * end excluded.
 */
using WELTERIX.Tools.TriggerSchedule.Definition;
using System;

namespace WELTERIX.Tools.TriggerSchedule
{
    public class PeriodHours : IPeriod
    {
        private readonly int _FromHour;
        private readonly int _ToHour;

        public PeriodHours(int fromHour, int toHour)
        {
            _FromHour = fromHour;
            _ToHour = toHour;
        }

        public bool InPeriod(DateTime now)
        {
            // From 9 to 17 matches 9:00 through 16:59 but not 17:00; a range that wraps past
            // midnight, such as 22 to 6, matches no hour.
            return now.Hour >= _FromHour && now.Hour < _ToHour;
        }

        public bool Equals(IPeriod other)
        {
            return false;
        }
    }
}
