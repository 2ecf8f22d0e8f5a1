/*
 * Innermost read client, forwarding Get and Walk to the SNMP client unchanged, which the logging
 * and timing wrappers decorate through the same interface.
 */
using System.Threading;
using System.Threading.Tasks;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP
{
    /// <summary>
    /// Just simply calls NativeSnmp. Nothing special here
    /// </summary>
    public class SnmpClient_Level2_Read : ISnmpClient_Level2_Read
    {
        #region Member
        /// <summary>
        /// Protected so the write client that derives from this class can issue Set through the
        /// same connection.
        /// </summary>
        protected readonly ISnmpClient _SnmpClient;

        public SnmpClient_Level2_Read(ISnmpClient snmpClient)
        {
            _SnmpClient = snmpClient;
        }
        #endregion Member

        public Task<WalkResult> GoWalk(WalkParm parm, CancellationToken ct)
        {
            return _SnmpClient.Walk(parm, ct);
        }

        public Task<GetResult> GoGet(GetParm parm, CancellationToken ct)
        {
            return _SnmpClient.Get(parm, ct);
        }

    }
}
