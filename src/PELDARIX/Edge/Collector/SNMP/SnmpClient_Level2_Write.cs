/*
 * Extends the plain read client with Set, sending it through the same SNMP client the read
 * operations use.
 */
using System.Threading;
using System.Threading.Tasks;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP
{
    public class SnmpClient_Level2_Write : SnmpClient_Level2_Read, ISnmpClient_Level2_Write
    {

        public SnmpClient_Level2_Write(ISnmpClient snmpClient) : base(snmpClient)
        {

        }

        public Task<SetResult> GoSet(SetParm parm, CancellationToken ct)
        {
            return _SnmpClient.Set(parm, ct);

        }
    }
}
