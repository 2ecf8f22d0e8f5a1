/*
 * A period that matches no moment and counts as equal only to other never-matching periods.
 */
using WELTERIX.Tools.TriggerSchedule.Definition;
using System;

namespace WELTERIX.Tools.TriggerSchedule
{
    public class PeriodNever : IPeriod
    {
        public bool InPeriod(DateTime now) => false;

        public bool Equals(IPeriod other) => other is PeriodNever;
    }
}
