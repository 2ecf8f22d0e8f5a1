/*
 * Read-side SNMP client contract: one GET or one walk per call, each cancellable.
 */
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP;

public interface ISnmpClient_Level2_Read
{
    Task<GetResult> GoGet(GetParm parm, CancellationToken ct);
    Task<WalkResult> GoWalk(WalkParm parm, CancellationToken ct);
}
