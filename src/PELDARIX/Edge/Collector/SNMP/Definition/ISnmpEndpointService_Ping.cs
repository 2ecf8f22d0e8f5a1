/*
 * Ping-only contract with the same two ping signatures that ISnmpEndpointService declares.
 */
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

public interface ISnmpEndpointService_Ping
{
    /// <summary>
    /// Pings the device using discovery settings.
    /// </summary>
    Task<PingResult> PingDiscover(IPEndPoint endpoint, IEndPointDeviceAndProtocolAndTimeouts parm, CancellationToken ct);
    /// <summary>
    /// Takes the same inputs and returns the same result type as PingDiscover, but for collection
    /// rather than discovery.
    /// </summary>
    Task<PingResult> PingCollect(IPEndPoint endpoint, IEndPointDeviceAndProtocolAndTimeouts parm, CancellationToken ct);
}
