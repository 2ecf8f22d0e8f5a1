/*
 * Exposes a device's endpoint, typed as the base EndPoint, so it can be DNS or IP.
 */
using System.Net;

namespace PELDARIX.Edge.Collector.Definition
{
    public interface IEndpointDeviceBase
    {
        public EndPoint EndPoint { get; }
    }
}
