/*
 * Pairs two dates, without checking their order, and formats them with a day count.
 */
using System;

namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition
{
    public class DateRange
    {
        public DateRange( Date begin, Date end)
        {
            BeginDate = begin;
            EndDate = end;
        }

        // Both inclusive
        public Date BeginDate { get; }
        public Date EndDate { get; }


        public override string ToString()
        {
            return $"{BeginDate} - {EndDate} ({DaysSpanned} days)";
        }

        /// <summary>
        /// Difference of midnights, so equal ends give 0 despite the inclusive bounds, and an end
        /// before the begin gives a negative count.
        /// </summary>
        public int DaysSpanned => (int)(EndDate.DateTime - BeginDate.DateTime).TotalDays;
    }
}
