/*
 * Resolves a DNS endpoint to an IP endpoint, or checks that it still matches an expected one. Both
 * calls can be cancelled.
 */
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Collector.Definition
{
    public interface IEndPointResolver
    {
        Task<IPEndPoint> Resolve(DnsEndPoint endPoint, CancellationToken ct);

        Task<bool> Verify(DnsEndPoint dnsEndPoint, IPEndPoint expectedEndPoint, CancellationToken ct);
    }
}
