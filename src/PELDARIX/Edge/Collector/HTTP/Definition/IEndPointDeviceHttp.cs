/*
 * Extends the base endpoint device with HttpSettings, a class with no members.
 */
using PELDARIX.Edge.Collector.Definition;

namespace PELDARIX.Edge.Collector.HTTP.Definition;

public interface IEndPointDeviceHttp : IEndpointDeviceBase
{
    HttpSettings HttpSettings { get; }
}
