/*
 * Immutable pairing of an endpoint's device, protocol and timeout settings with the SNMP requests
 * to collect, handed whole to ISnmpEndpointService.Collect.
 */
using System.Collections.Generic;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

public class CollectParmSnmp
{
    public CollectParmSnmp(IEndPointDeviceAndProtocolAndTimeouts endpointDevice, IEnumerable<CollectSnmpRequest> detailsList)
    {
        EndpointDevice = endpointDevice;
        DetailsList = detailsList;
    }

    public IEndPointDeviceAndProtocolAndTimeouts EndpointDevice { get; }

    public IEnumerable<CollectSnmpRequest> DetailsList { get; }        
}
