/*
 * Extends the read client contract with SET, so a writer can also read.
 */
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP;

public interface ISnmpClient_Level2_Write : ISnmpClient_Level2_Read
{
    Task<SetResult> GoSet(SetParm parm, CancellationToken ct);
}
