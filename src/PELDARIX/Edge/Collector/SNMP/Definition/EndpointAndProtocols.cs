using System;
using System.Collections.Generic;
using System.Net;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

//note this is not tightly coupled with the other definitions because it's not yet determined if this is going to remain whole, or be split. It has the potential of ending up as a DTO if we end up merging packets together. At the moment, it looks as though we will not merge packets together, even if the device is likely to be able to, as per spec, handle them, however, some devices don't follow the spec. So for viz not sure for the moment. For now, assume one packet per half kilobyte.

public class EndpointAndProtocols
{
    /// <summary>
    /// Each protocol in the list is a candidate to try against the endpoint. The timeout covers the
    /// endpoint as a whole, not one protocol.
    /// </summary>
    public EndpointAndProtocols(IPEndPoint endPoint, IEnumerable<SnmpProtocol> protocols, TimeSpan timeout)
    {
        EndPoint = endPoint;
        Protocols = protocols;
        Timeout = timeout;
    }

    public IPEndPoint EndPoint { get; }

    /// <summary>
    /// May be enumerated again for each attempt, so a lazy sequence is evaluated more than once.
    /// </summary>
    public IEnumerable<SnmpProtocol> Protocols { get; }

    public TimeSpan Timeout { get; }
}
