/*
 * Accumulates a count and total duration of measurements and renders them as one aligned text
 * line, scaling each duration to ms, s, h or d so the number stays under 10000.
 */
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Collector.SNMP
{
    /// <summary>
    /// Simple Counter, for Goget and GoWalk
    /// </summary>
    public class OperationTiming
    {
        public TimeSpan TotalTime { get; private set; }

        public long Count { get; private set; }

        /// <summary>
        /// The mean is total milliseconds divided by count, e.g. 300 ms over 4 calls gives 75 ms;
        /// with no measurements it is zero to avoid dividing by zero.
        /// </summary>
        public TimeSpan Average => Count == 0 ? TimeSpan.Zero : TimeSpan.FromMilliseconds(this.TotalTime.TotalMilliseconds / this.Count);


        public void Add(TimeSpan measurement)
        {
            Count++;
            this.TotalTime += measurement;
        }


        private string Format(TimeSpan ts)
        {
            // Each step picks the smallest unit whose value stays below 10000, and the cast
            // truncates: 12345 ms fails this test and prints as "12 s ".
            if (ts.TotalMilliseconds < 10000)
            {
                return $"{(long)ts.TotalMilliseconds} ms";
            }
            if (ts.TotalSeconds < 10000)
            {
                return $"{(long)ts.TotalSeconds} s ";
            }
            if (ts.TotalHours < 10000)
            {
                return $"{(long)ts.TotalHours} h ";
            }

            return $"{(long)ts.TotalDays} d ";
        }


        public IEnumerable<string> GetStatistics(string prefix)
        {
            // Total and Average are right-aligned in ten characters and Count likewise, so lines
            // with different prefixes line up in columns.
            yield return $"{prefix} Total: {Format(TotalTime),10} Average: {Format(Average),10} Count: {Count,10}";
        }
    }
}
