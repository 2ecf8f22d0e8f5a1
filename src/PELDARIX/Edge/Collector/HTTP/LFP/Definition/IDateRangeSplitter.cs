/*
 * Turns one date range into a sequence of date ranges.
 */
using System.Collections.Generic;

namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition
{
    public interface IDateRangeSplitter
    {
        IEnumerable<DateRange> SplitDateRange( DateRange dateRange );
    }
}
