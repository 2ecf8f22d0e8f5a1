/*
 * Keeps four timing accumulators per operation, split by success and failure and by protocol
 * version, and turns them into four statistic lines.
 */
using System.Collections.Generic;
using System.Linq;
using WELTERIX.Snmp.Enums;

namespace PELDARIX.Edge.Collector.SNMP
{
    /// <summary>
    /// Some statistics for operation calls grouped by protocol
    /// </summary>
    public class SnmpOperationTiming
    {
        /// <summary>
        /// Names are padded with underscores so the four fields line up.
        /// </summary>
        OperationTiming _Ok___V1 = new OperationTiming();
        OperationTiming _Fail_V1 = new OperationTiming();
        OperationTiming _Ok___V3 = new OperationTiming();
        OperationTiming _Fail_V3 = new OperationTiming();

        public void Add(System.TimeSpan measurement, bool ok, ProtocolVersion_Values protocolVersionId)
        {
            if (ok)
            {
                // Any version other than V1 is counted in the V3 buckets.
                if (protocolVersionId == ProtocolVersion_Values.V1)
                {
                    _Ok___V1.Add(measurement);
                }
                else
                {
                    _Ok___V3.Add(measurement);
                }
            }
            else
            {
                if (protocolVersionId == ProtocolVersion_Values.V1)
                {
                    _Fail_V1.Add(measurement);
                }
                else
                {
                    _Fail_V3.Add(measurement);
                }
            }
        }

        public IEnumerable<string> GetStatistics(string prefix)
        {
            // Prefix "Get " plus " Ok   V1" gives "Get  Ok   V1"; the padded labels keep the
            // columns aligned across the four lines.
            var ok1 = _Ok___V1.GetStatistics(prefix + " Ok   V1");
            var ok3 = _Ok___V3.GetStatistics(prefix + " Ok   V3");
            var f1 = _Fail_V1.GetStatistics(prefix + " Fail V1");
            var f3 = _Fail_V3.GetStatistics(prefix + " Fail V3");
            // Lines come out as Ok V1, Ok V3, Fail V1, Fail V3, and since each is lazy their
            // values are read only when enumerated.
            return ok1.Concat(ok3).Concat(f1).Concat(f3);

        }
    }
}
