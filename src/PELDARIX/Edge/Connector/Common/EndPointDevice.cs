/*
 * Describes one SNMP-reachable device: its endpoint, its protocol, its normal and ping packet
 * timeouts, and an optional HttpSettings. The constructor builds the SnmpOperationOptions object
 * once, from the two timeouts. Equality and hashing use the compare-form address string together
 * with the protocol, both timeouts and the HTTP settings. SnmpOperationOptions is left out of
 * equality because it is derived from the timeouts. EMPTY is a shared placeholder device.
 */
using System;
using System.Collections.Generic;
using System.Net;

using PELDARIX.Edge.Collector.Definition;
using PELDARIX.Edge.Collector.HTTP.Definition;
using PELDARIX.Edge.Collector.SNMP.Definition;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef;
using PELDARIX.Edge.Common.Definition;
using PELDARIX.Edge.Collector.SNMP;

namespace PELDARIX.Edge.Connector.Common
{
    public sealed class EndPointDevice : IEndPointDevice, IEndPointDeviceAndProtocolAndTimeouts, IEndPointDeviceHttp, IEquatable<EndPointDevice>
    {
        public EndPoint EndPoint { get; }

        public SnmpProtocol Protocol { get; }
        public TimeSpan SnmpPacketTimeout { get; }

        public TimeSpan SnmpPingPacketTimeout { get; }

        public HttpSettings? HttpSettings { get; }

        public ISnmpOperationOptions SnmpOperationOptions { get; }

        public EndPointDevice(EndPoint endPoint, SnmpProtocol protocol, TimeSpan snmpPacketTimeout, TimeSpan snmpPingPacketTimeout)
        {
            EndPoint = endPoint;
            Protocol = protocol;
            SnmpPacketTimeout = snmpPacketTimeout;
            SnmpPingPacketTimeout = snmpPingPacketTimeout;

            // The options take both timeouts and a freshly created SnmpRetryCounts. Every property
            // is get-only, so the options can never fall out of step with the timeouts.
            SnmpOperationOptions = new SnmpOperationOptions(SnmpPacketTimeout, SnmpPingPacketTimeout, new SnmpRetryCounts());
        }

        /// <summary>
        /// Port 161 is the standard SNMP agent port, so callers who pass only an address reach the
        /// usual agent listener.
        /// </summary>
        public EndPointDevice(IPAddress address, SnmpProtocol protocol, TimeSpan snmpPacketTimeout, TimeSpan snmpPingPacketTimeout)
            : this(new IPEndPoint(address, 161), protocol, snmpPacketTimeout, snmpPingPacketTimeout)
        {
        }

        /// <summary>
        /// Gives the display form of the address followed by the protocol's VersionID, for example
        /// "&lt;address&gt; SNMP &lt;version&gt;".
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0} SNMP {1}", EndPoint.AsAddress(), Protocol.VersionID);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as EndPointDevice);
        }

        public bool Equals(EndPointDevice other)
        {
            // Addresses are compared through their compare-form string, which GetHashCode hashes
            // too, so endpoints that compare equal here hash alike.
            return other != null &&
                   EqualityComparer<String>.Default.Equals(EndPoint.AsCompareAddress(), other.EndPoint.AsCompareAddress()) &&
                   EqualityComparer<SnmpProtocol>.Default.Equals(Protocol, other.Protocol) &&
                   SnmpPacketTimeout.Equals(other.SnmpPacketTimeout) &&
                   SnmpPingPacketTimeout.Equals(other.SnmpPingPacketTimeout) &&
                   EqualityComparer<HttpSettings?>.Default.Equals(HttpSettings, other.HttpSettings);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(EndPoint.AsCompareAddress(), Protocol, SnmpPacketTimeout, SnmpPingPacketTimeout, HttpSettings);
        }

        /// <summary>
        /// These operators accept null. Two nulls are equal, and one null against a device is
        /// unequal.
        /// </summary>
        public static bool operator ==(EndPointDevice? left, EndPointDevice? right)
        {
            return EqualityComparer<EndPointDevice>.Default.Equals(left, right);
        }

        public static bool operator !=(EndPointDevice? left, EndPointDevice? right)
        {
            return !(left == right);
        }

        /// <summary>
        /// The {0,-15} format left-aligns the address in a 15-character field so that lines of
        /// output line up. Timeouts are printed in milliseconds; for example, a 2-second ping
        /// timeout prints as "Ping: 2000ms".
        /// </summary>
        public string ToDebugString() // ncrunch: no coverage
        {
            return String.Format("{0,-15} {1} Ping: {2}ms Get:{3}ms",
                EndPoint.AsAddress(), Protocol.VersionID,
                SnmpPingPacketTimeout.TotalMilliseconds,
                SnmpPacketTimeout.TotalMilliseconds);
        }

        public static IEndPointDevice EMPTY = new EndPointDevice(new IPEndPoint(IPAddress.Parse("0.0.0.0"), 0), SnmpProtocol.PUBLIC, TimeSpan.Zero, TimeSpan.Zero);
    }
}
