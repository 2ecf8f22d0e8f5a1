/*
 * Carries one endpoint device's identity data: IPv4 and IPv6 addresses with their sort keys,
 * community, DNS host name, protocol ID, and optional connection method, connection protocol and
 * SNMP version. Instances cannot be changed once built. The nested Builder gathers values in
 * settable properties and passes them to the full constructor. Ip and IpSort prefer the IPv4
 * value, fall back to IPv6, and throw when both are null.
 */
using PELDARIX.ClientStore.Enums;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef;
using WELTERIX.Snmp.Enums;

namespace PELDARIX.Edge.Common
{
    public class EndPointDeviceInfo : IEndPointDeviceInfo
    {
        public EndPointDeviceInfo(
            string? ipV4,
            string? ipV6,
            string? ipV4Sort,
            string? ipV6Sort,
            string? community,
            string? hostnameByDNS,
            ProtocolID protocolID)
        {
            IpV4 = ipV4;
            IpV6 = ipV6;
            IpV4Sort = ipV4Sort;
            IpV6Sort = ipV6Sort;
            Community = community;
            HostnameByDNS = hostnameByDNS;
            ProtocolID = protocolID;
        }

        /// <summary>
        /// Chains to the seven-argument constructor, then sets the three optional connection
        /// values; the shorter constructor leaves them null.
        /// </summary>
        public EndPointDeviceInfo(
            string? ipV4,
            string? ipV6,
            string? ipV4Sort,
            string? ipV6Sort,
            string? community,
            string? hostnameByDNS,
            ProtocolID protocolID,
            ConnectionMethod_Values? methodID,
            ConnectionProtocolFlag_Values? connectionProtocolID,
            ProtocolVersion_Values? snmpProtocolVersionID) :
            this(ipV4, ipV6, ipV4Sort, ipV6Sort, community, hostnameByDNS, protocolID)
        {
            ConnectionMethodID = methodID;
            ConnectionProtocolID = connectionProtocolID;
            SnmpProtocolVersionID = snmpProtocolVersionID;
        }

        public string? IpV4 { get; }

        public string? IpV6 { get; }

        /// <summary>
        /// Private, so these sort keys are reachable only through IpSort.
        /// </summary>
        string? IpV4Sort { get; }
        string? IpV6Sort { get; }

        public string? Community { get; }

        public string? HostnameByDNS { get; }

        public ProtocolID ProtocolID { get; }

        public ProtocolVersion_Values ProtocolVersionID { get; }

        public ConnectionMethod_Values? ConnectionMethodID { get; }

        public ConnectionProtocolFlag_Values? ConnectionProtocolID { get; }

        /// <summary>
        /// Placeholder with no addresses, so reading Ip or IpSort on it throws. Its SNMP version is
        /// V0 and the other optional values are null.
        /// </summary>
        public static EndPointDeviceInfo EMPTY = new EndPointDeviceInfo(
            null,
            null,
            null,
            null,
            null,
            null,
            new ProtocolID(),
            null,
            null,
            ProtocolVersion_Values.V0);

        /// <summary>
        /// Example: IpV4 null and IpV6 set returns the IPv6 string; both null throws an Exception
        /// with the message No Ip.
        /// </summary>
        public string Ip => IpV4 ?? IpV6 ?? throw new System.Exception("No Ip");
        /// <summary>
        /// Chooses by its own null checks, independently of Ip. A device with IpV4 set but only
        /// IpV6Sort set returns the IPv6 sort key.
        /// </summary>
        public string IpSort => IpV4Sort ?? IpV6Sort ?? throw new System.Exception("No Ip");


        public ProtocolVersion_Values? SnmpProtocolVersionID { get; }

        /// <summary>
        /// Settable helper: each property starts null except ProtocolID, which starts as
        /// default(ProtocolID). Build may be called many times, each call giving a new instance
        /// from the current values.
        /// </summary>
        public class Builder
        {
            public string? ipV4 { get; set; }
            public string? ipV6 { get; set; }
            public string? ipV4Sort { get; set; }
            public string? ipV6Sort { get; set; }
            public string? community { get; set; }
            public string? hostnameByDNS { get; set; }
            public ConnectionMethod_Values? ConnectionMethodID { get; set; }
            public ConnectionProtocolFlag_Values? ConnectionProtocolID { get; set; }
            public ProtocolVersion_Values? SnmpProtocolVersionID { get; set; }
            public ProtocolID ProtocolID { get; set; }


            /// <summary>
            /// Passes the values to the ten-argument constructor in order and returns them as the
            /// interface type.
            /// </summary>
            public IEndPointDeviceInfo Build()
            {
                return new EndPointDeviceInfo(
                    ipV4,
                    ipV6,
                    ipV4Sort,
                    ipV6Sort,
                    community,
                    hostnameByDNS,
                    ProtocolID,
                    ConnectionMethodID,
                    ConnectionProtocolID,
                    SnmpProtocolVersionID);
            }
        }
    }
}
