/*
 * Wraps another read client, measures the wall time of each Get and Walk, writes it to the trace
 * log and records it in the shared timing statistics split by success and protocol version. The
 * result of the inner call is returned unchanged.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using PELDARIX.Edge.Collector.SNMP.Definition;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP
{
    /// <summary>
    /// Measures the call time for GoGet and GoWalk
    /// </summary>
    public class SnmpClient_Level2_Read_Timer : ISnmpClient_Level2_Read
    {
        private readonly ISnmpClient_Level2_Read _Inner;
        private readonly ISnmpTiming _SnmpTiming;
        private readonly ISnmpEndpointServiceLogger _Logger;

        public SnmpClient_Level2_Read_Timer(ISnmpClient_Level2_Read inner, ISnmpTiming snmpTiming, ISnmpEndpointServiceLogger logger)
        {
            _Inner = inner ?? throw new ArgumentNullException(nameof(inner));
            _SnmpTiming = snmpTiming;
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }
        public async Task<GetResult> GoGet(GetParm parm, CancellationToken ct)
        {
            // Stopwatch timestamps are used instead of DateTime so the measurement is high
            // resolution and unaffected by clock changes.
            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            var result= await _Inner.GoGet(parm, ct).ConfigureAwait(false);
            
            // Ticks divided by Frequency gives seconds: with a Frequency of 10,000,000 and
            // 2,500,000 elapsed ticks this is 0.25 s, logged as 250 ms.
            var elapsedTime = TimeSpan.FromSeconds((double)(Stopwatch.GetTimestamp() - start) / Stopwatch.Frequency);

            _Logger.LogTrace($"GoGet: Timing {elapsedTime.TotalMilliseconds} ms {parm}");
            // Success is a type test on the result, and the version ID picks the V1 or other
            // bucket in SnmpOperationTiming; if the inner call throws, nothing is recorded.
            _SnmpTiming.Get.Add(elapsedTime, result is GetResult.Ok, parm.Context.GetVersionID());
            
            return result;
        }
        public async Task<WalkResult> GoWalk(WalkParm parm, CancellationToken ct)
        {
            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            var result = await _Inner.GoWalk(parm, ct).ConfigureAwait(false);
            
            var elapsedTime = TimeSpan.FromSeconds((double)(Stopwatch.GetTimestamp() - start) / Stopwatch.Frequency);

            _Logger.LogTrace($"GoWalk: Timing {elapsedTime.TotalMilliseconds} ms {parm}");
            // Walk timings go to a separate bucket from Get so the two operations are reported
            // apart.
            _SnmpTiming.Walk.Add(elapsedTime, result is WalkResult.Ok, parm.Context.GetVersionID());
            
            return result;
        }
    }
}
