/*
 * Holds separate timing statistics for Get and Walk calls and reports them as one header line
 * followed by four Get lines and four Walk lines.
 */
using System.Collections.Generic;
using System.Linq;

namespace PELDARIX.Edge.Collector.SNMP
{
    public class SnmpTiming : ISnmpTiming
    {
        #region Helpers
        private IEnumerable<string> Header()
        {
            yield return "SNMP Timing Statistics";
        }
        #endregion Helpers

        public IEnumerable<string> GetStatistics()
        {
            return Header()
                  .Concat(Get.GetStatistics("Get "))
                  .Concat(Walk.GetStatistics("Walk"));
        }
        /// <summary>
        /// Filled by the timing wrapper on every Get and read here when statistics are requested.
        /// </summary>
        public SnmpOperationTiming Get { get; } = new SnmpOperationTiming();

        public SnmpOperationTiming Walk { get; } = new SnmpOperationTiming();
    }
}
