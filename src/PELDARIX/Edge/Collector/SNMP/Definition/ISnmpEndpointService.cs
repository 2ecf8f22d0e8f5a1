/*
 * SNMP operations against one IP endpoint: two ping variants yield PingResult, and discover,
 * identify and collect yield CollectResult. Only Collect takes a CollectParmSnmp, which adds the
 * request list to the device, protocol and timeout settings the others take.
 */
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

public interface ISnmpEndpointService
{
    Task<PingResult> PingDiscover(IPEndPoint endpoint, IEndPointDeviceAndProtocolAndTimeouts parm, CancellationToken ct);
    Task<PingResult> PingCollect(IPEndPoint endpoint, IEndPointDeviceAndProtocolAndTimeouts parm, CancellationToken ct);
    Task<CollectResult> Discover(IPEndPoint endPoint, IEndPointDeviceAndProtocolAndTimeouts parm, CancellationToken ct);
    Task<CollectResult> Identify(IPEndPoint endPoint, IEndPointDeviceAndProtocolAndTimeouts parm, CancellationToken ct);
    Task<CollectResult> Collect(IPEndPoint endPoint, CollectParmSnmp parm, CancellationToken ct);
}
