/*
 * Records the outcome of a collect group whose data changed. It holds the group's identity, the
 * device-type data found, and protocol-specific SNMP and HTTP change results. The constructor
 * substitutes each protocol's EMPTY result for a null argument, so Snmp and Http are never null
 * after construction. The identity and device-type arguments are stored as given. Equality and
 * hashing cover all four members, so results compare by content. CollectGroupChangeResult_Helper
 * reads Snmp and DeviceTypeFound from this type to build merged SNMP value lists.
 */
using PELDARIX.Edge.Collector.Definition;
using PELDARIX.Edge.Collector.SNMP;
using PELDARIX.Edge.Collector.HTTP.Definition;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Common.Result
{
    public class CollectGroupChangeResult : IEquatable<CollectGroupChangeResult>
    {
        public CollectGroupChangeResult(
            CollectGroupIdentityDetails collectGroupIdentityDetails, 
            DeviceTypeCollectedResult deviceTypeFound, 
            CollectGroupChangeResultSnmp snmp, 
            CollectGroupChangeResultHttp http)
        {
            CollectGroupIdentityDetails = collectGroupIdentityDetails;
            DeviceTypeFound = deviceTypeFound;
            // Because of these fallbacks, helpers such as NewSnmpValues can call into Snmp without
            // a null check. The same does not hold for the first two parameters.
            Snmp = snmp ?? CollectGroupChangeResultSnmp.EMPTY;
            Http = http ?? CollectGroupChangeResultHttp.EMPTY;
        }

        public CollectGroupIdentityDetails CollectGroupIdentityDetails { get; }
        
        public DeviceTypeCollectedResult DeviceTypeFound { get; }

        public CollectGroupChangeResultSnmp Snmp { get; }

        public CollectGroupChangeResultHttp Http { get; }
        /// <summary>
        /// A shared empty result built from each member type's own EMPTY instance. It equals any
        /// result whose four members each equal their EMPTY counterpart.
        /// </summary>
        public static CollectGroupChangeResult EMPTY = new CollectGroupChangeResult(
            CollectGroupIdentityDetails.EMPTY,
            DeviceTypeCollectedResult.EMPTY,
            CollectGroupChangeResultSnmp.EMPTY,
            CollectGroupChangeResultHttp.EMPTY);

        public override bool Equals(object? obj)
            => Equals(obj as CollectGroupChangeResult);

        /// <summary>
        /// Every member takes part, so two results for the same group identity but with different
        /// SNMP or HTTP data are unequal.
        /// </summary>
        public bool Equals(CollectGroupChangeResult? other)
            => other is not null &&
            EqualityComparer<CollectGroupIdentityDetails>.Default.Equals(CollectGroupIdentityDetails, other.CollectGroupIdentityDetails) &&
            EqualityComparer<DeviceTypeCollectedResult>.Default.Equals(DeviceTypeFound, other.DeviceTypeFound) &&
            EqualityComparer<CollectGroupChangeResultSnmp>.Default.Equals(Snmp, other.Snmp) &&
            EqualityComparer<CollectGroupChangeResultHttp>.Default.Equals(Http, other.Http);

        public override int GetHashCode()
            => HashCode.Combine(CollectGroupIdentityDetails, DeviceTypeFound, Snmp, Http);

        public static bool operator == (CollectGroupChangeResult left, CollectGroupChangeResult right)
            => EqualityComparer<CollectGroupChangeResult>.Default.Equals(left, right);

        public static bool operator !=(CollectGroupChangeResult left, CollectGroupChangeResult right)
            => !(left == right);
    }
}
