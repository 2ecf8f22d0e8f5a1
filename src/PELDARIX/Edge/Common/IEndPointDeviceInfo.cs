/*
 * Read-only contract for reaching an endpoint device: a community string, several IP address
 * strings, a DNS hostname, a ProtocolID, and nullable connection method, protocol flag and SNMP
 * version values.
 */
using PELDARIX.ClientStore.Enums;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef;
using WELTERIX.Snmp.Enums;

namespace PELDARIX.Edge.Common;

public interface IEndPointDeviceInfo
{
    string Community { get; }

    string Ip { get; }

    string IpSort { get; }
    string HostnameByDNS { get; }

    ConnectionMethod_Values? ConnectionMethodID { get; }
    ConnectionProtocolFlag_Values? ConnectionProtocolID { get; }
    ProtocolVersion_Values? SnmpProtocolVersionID { get; }
    string IpV4 { get; }
    string IpV6 { get; }

    ProtocolID ProtocolID { get; }
}
