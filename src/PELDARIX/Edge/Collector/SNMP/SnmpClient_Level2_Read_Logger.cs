/*
 * Wraps another read client and writes a trace line whenever a Get or Walk comes back with
 * anything other than an Ok result, passing the result through untouched.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WELTERIX.Snmp.Definition;


namespace PELDARIX.Edge.Collector.SNMP
{
    /// <summary>
    ///  Logs some information into log
    /// </summary>
    public class SnmpClient_Level2_Read_Logger : ISnmpClient_Level2_Read
    {
        private readonly ISnmpClient_Level2_Read _Inner;
        private readonly ISnmpEndpointServiceLogger _Logger;

        public SnmpClient_Level2_Read_Logger(ISnmpClient_Level2_Read inner, ISnmpEndpointServiceLogger logger)
        {
            // Both dependencies are required; a null here fails at construction rather than on the
            // first call.
            _Inner = inner ?? throw new ArgumentNullException(nameof(inner));
            _Logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public async Task<GetResult> GoGet(GetParm parm, CancellationToken ct)
        {
            var r = await _Inner.GoGet(parm, ct).ConfigureAwait(false);
            // The check is a type test, so every result type except Ok is logged; exceptions
            // thrown by the inner call propagate without a log line.
            if (r is not GetResult.Ok)
            {
                _Logger.LogTrace($"GoGet: Failed {parm}");
            }

            return r;
        }

        public async Task<WalkResult> GoWalk(WalkParm parm, CancellationToken ct)
        {
            var r = await _Inner.GoWalk(parm, ct).ConfigureAwait(false);
            if (r is not WalkResult.Ok)
            {
                _Logger.LogTrace($"GoWalk: Failed {parm}");
            }
            return r;
        }
    }
}
