using PELDARIX.Edge.Collector.Definition;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

/// <summary>
/// In relation to SNMP collection, this data is linked to an endpoint, and is ultimately given to all the calls remote calls made. They may not all be used by this call, but all of the parameters in here are available at each method.
/// </summary>
public interface IEndPointDeviceAndProtocol : IEndpointDeviceBase
{
    /// <summary>
    /// The protocol to use when communicating.
    /// </summary>
    SnmpProtocol Protocol { get; }
}
