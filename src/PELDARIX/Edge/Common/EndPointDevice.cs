using System;
using System.Collections.Generic;
using System.Net;
using PELDARIX.Edge.Collector.Definition;
using PELDARIX.Edge.Collector.HTTP.Definition;
using PELDARIX.Edge.Collector.SNMP.Definition;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef;
using PELDARIX.Edge.Common.Definition;

namespace PELDARIX.Edge.Common
{
    public sealed class EndPointDevice : IEndPointDevice, IEquatable<EndPointDevice>
    {
        public EndPoint EndPoint { get; }
        public SnmpProtocol Protocol { get; }
        public TimeSpan SnmpPacketTimeout { get; }
        public TimeSpan SnmpPingPacketTimeout { get; }
        /// <summary>
        /// Port used by the IPAddress constructor; 161 is the standard SNMP agent port.
        /// </summary>
        const Int32 _Port = 161;

        public EndPointDevice(EndPoint endPoint, SnmpProtocol protocol, TimeSpan snmpPacketTimeout, TimeSpan snmpPingPacketTimeout)
        {
            EndPoint = endPoint;
            Protocol = protocol;
            SnmpPacketTimeout = snmpPacketTimeout;
            SnmpPingPacketTimeout = snmpPingPacketTimeout;
            // Options are built once from the two timeouts with new default retry counts. The
            // timeouts are get-only, so the options always match them.
            SnmpOperationOptions = new SnmpOperationOptions(SnmpPacketTimeout, SnmpPingPacketTimeout, new SnmpRetryCounts());
        }

        public EndPointDevice(IPAddress address, SnmpProtocol protocol, TimeSpan snmpPacketTimeout, TimeSpan snmpPingPacketTimeout) : this(new IPEndPoint(address, _Port), protocol, snmpPacketTimeout, snmpPingPacketTimeout) { }


        public override string ToString()
        {
            return $"{EndPoint.AsAddress()} SNMP {Protocol.VersionID}";
        }

        /// <summary>
        /// Shared placeholder with the PUBLIC protocol and zero timeouts. It equals any other
        /// device built from the same values.
        /// </summary>
        public static IEndPointDevice EMPTY = new EndPointDevice(new IPEndPoint(IPAddress.Parse("0.0.0.0"), 0), SnmpProtocol.PUBLIC, TimeSpan.Zero, TimeSpan.Zero);

        public override bool Equals(object? obj)
        {
            return Equals(obj as EndPointDevice);
        }

        public bool Equals(EndPointDevice? other)
        {
            // Addresses are compared as AsCompareAddress strings, so two different EndPoint
            // objects that map to the same string count as equal.
            if (other != null && EqualityComparer<string>.Default.Equals(EndPoint.AsCompareAddress(), other.EndPoint.AsCompareAddress())
                && EqualityComparer<SnmpProtocol>.Default.Equals(Protocol, other.Protocol))
            {
                if (SnmpPacketTimeout.Equals(other.SnmpPacketTimeout))
                {
                    if (SnmpPingPacketTimeout.Equals(other.SnmpPingPacketTimeout))
                    {
                        // Last check, reached only when address, protocol and both timeouts
                        // already match.
                        return EqualityComparer<HttpSettings>.Default.Equals(HttpSettings, other.HttpSettings);
                    }
                }
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Hashes the address compare form that Equals compares, not the raw endpoint.
            return HashCode.Combine(EndPoint.AsCompareAddress(), Protocol, SnmpPacketTimeout, SnmpPingPacketTimeout, HttpSettings);
        }

        public static bool operator ==(EndPointDevice? left, EndPointDevice? right)
        {
            return EqualityComparer<EndPointDevice>.Default.Equals(left, right);
        }

        public static bool operator !=(EndPointDevice? left, EndPointDevice? right)
        {
            return !(left == right);
        }

        public HttpSettings? HttpSettings { get; }


        /// <summary>
        /// Not part of Equals or the hash; those compare the timeouts the options were built from.
        /// </summary>
        public ISnmpOperationOptions SnmpOperationOptions { get; }
    }
}
