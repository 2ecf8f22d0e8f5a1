/*
 * Combines several periods so that a moment matches only when each one of them matches it.
 */
using WELTERIX.Tools.TriggerSchedule.Definition;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WELTERIX.Tools.TriggerSchedule
{
    public class PeriodAnd : IPeriod
    {
        private readonly IEnumerable<IPeriod> _Periods;

        public PeriodAnd(IEnumerable<IPeriod> periods)
        {
            // Keeps the caller's sequence as given, so it is enumerated again on every check.
            _Periods = periods;
        }

        public PeriodAnd(params IPeriod[] periods)
        {
            _Periods = periods.ToList();
        }

        public bool InPeriod(DateTime now)
        {
            // An empty set of periods matches every moment, and checking stops at the first period
            // that fails.
            return _Periods.All(p => p.InPeriod(now));
        }
        public bool Equals(IPeriod other)
        {
            return false;
        }
    }
}
