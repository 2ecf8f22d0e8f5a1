/*
 * Holds what was collected while identifying a device type: one ping PDU tag plus discover and
 * identify tag collections. It is immutable, and equality and hashing cover all three parts, so
 * two results are equal only when ping, discover and identify data all match. EMPTY combines the
 * empty instances of each part and is used as the default device-type data inside
 * CollectGroupChangeResult.EMPTY. DeviceTypeCollectedResult_Helper.SnmpValues flattens the three
 * parts into one sequence.
 */
using WELTERIX.Snmp.Definition;


namespace PELDARIX.Edge.Common.Result
{
    public class DeviceTypeCollectedResult : IEquatable<DeviceTypeCollectedResult>
    {
        public DeviceTypeCollectedResult(PduTagSingle pingResult, PduTagSingleCollection discoverResult, PduTagSingleCollection identifyResult)
        {
            PingResult = pingResult;
            DiscoverResult = discoverResult;
            IdentifyResult = identifyResult;
        }
        public PduTagSingle PingResult { get; }

        public PduTagSingleCollection DiscoverResult { get; }

        public PduTagSingleCollection IdentifyResult { get; }

        public static DeviceTypeCollectedResult EMPTY = new DeviceTypeCollectedResult(PduTagSingle.EMPTY, PduTagSingleCollection.EMPTY, PduTagSingleCollection.EMPTY);

        public override bool Equals(object? obj)
            => Equals(obj as DeviceTypeCollectedResult);

        /// <summary>
        /// Collections are compared through their own Equals, so whether tag order matters depends
        /// on PduTagSingleCollection.
        /// </summary>
        public bool Equals(DeviceTypeCollectedResult? other)
            => other is not null &&
            EqualityComparer<PduTagSingle>.Default.Equals(PingResult, other.PingResult) &&
            EqualityComparer<PduTagSingleCollection>.Default.Equals(DiscoverResult, other.DiscoverResult) &&
            EqualityComparer<PduTagSingleCollection>.Default.Equals(IdentifyResult, other.IdentifyResult);

        public override int GetHashCode()
            => HashCode.Combine(PingResult, DiscoverResult, IdentifyResult);

        public static bool operator == (DeviceTypeCollectedResult left, DeviceTypeCollectedResult right)
            => EqualityComparer<DeviceTypeCollectedResult>.Default.Equals(left, right);

        public static bool operator != (DeviceTypeCollectedResult left, DeviceTypeCollectedResult right)
            => !(left == right);
    }
}
