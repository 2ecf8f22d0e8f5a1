/*
 * Merges a device's endpoint, protocol, timeout and HTTP views and adds a default method building
 * a one-line debug summary.
 */
using System.Net;
using WELTERIX.Hostname;
using PELDARIX.Edge.Collector.Definition;
using PELDARIX.Edge.Collector.HTTP.Definition;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef;
using PELDARIX.Edge.Collector.SNMP.Definition;
using WELTERIX.Snmp.Enums;

namespace PELDARIX.Edge.Common.Definition
{
    public interface IEndPointDevice : IEndPointDeviceAndProtocolAndTimeouts, IEndPointDeviceAndProtocol, IEndpointDeviceBase, IEndPointDeviceHttp
    {
        public string ToDebugString(bool showSNMP=false)
        {
            // With showSNMP false only the protocol's VersionID is printed, keeping the line
            // short.
            var protocolString = showSNMP ? Protocol.ToString() : Protocol.VersionID.ToString();
            // Ports are dropped: DNS endpoints show the host, IP endpoints the address, resolved
            // ones host/address; other types use ToString.
            var endPointString = EndPoint switch
            {
                DnsEndPoint dnsEndPoint           => dnsEndPoint.Host,
                IPEndPoint ipEndPoint             => ipEndPoint.Address.ToString(),
                DnsResolvedEndPoint dnsResolved   => $"{dnsResolved.DnsHostname}/{dnsResolved.IPEndPoint.Address}",
                _                                 => EndPoint.ToString()
            };

            return endPointString + ", " + protocolString + ", " + SnmpOperationOptions.ToDebugString();
        }
    }
}
