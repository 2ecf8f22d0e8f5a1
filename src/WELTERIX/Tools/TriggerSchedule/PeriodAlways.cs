/*
 * A period that matches every moment and counts as equal to any other always-matching period.
 */
using WELTERIX.Tools.TriggerSchedule.Definition;
using System;

namespace WELTERIX.Tools.TriggerSchedule
{
    public class PeriodAlways : IPeriod
    {
        public bool Equals(IPeriod other) => other is PeriodAlways;

        public bool InPeriod(DateTime now) => true;
    }
}
