/*
 * Records that an endpoint device produced a notification for a DCA at a given time. DcaID is read
 * through DcaIdentifiers.DcaInstanceID on each access. Equality and hashing use that instance ID,
 * the endpoint and the timestamp, but not the rest of DcaIdentifiers. EMPTY pairs the empty
 * identifiers and device with DateTime.MinValue.
 */
using PELDARIX.Common;
using PELDARIX.Edge.Common.Definition;

namespace PELDARIX.Edge.Common.Result
{
    public sealed class EndPointNotificationResult : IEquatable<EndPointNotificationResult>
    {
        public DcaInstanceID DcaID => DcaIdentifiers.DcaInstanceID;

        public DcaIdentifiers DcaIdentifiers { get; }

        public IEndPointDevice EndpointDevice { get; }

        public DateTime NotificationTimestamp { get; }

        public EndPointNotificationResult(DcaIdentifiers dcaIdentifiers, IEndPointDevice endpointDevice, DateTime notificationTimestamp)
        {
            DcaIdentifiers = dcaIdentifiers;
            EndpointDevice = endpointDevice;
            NotificationTimestamp = notificationTimestamp;
        }

        public static EndPointNotificationResult EMPTY = new EndPointNotificationResult(DcaIdentifiers.EMPTY, EndPointDevice.EMPTY, DateTime.MinValue);

        public override bool Equals(object? obj)
            => Equals(obj as EndPointNotificationResult);

        /// <summary>
        /// Only the DCA instance ID is compared, so two results whose identifiers differ in other
        /// fields but share an instance ID, endpoint and timestamp are equal.
        /// </summary>
        public bool Equals(EndPointNotificationResult? other)
            => other is not null &&
            DcaID.Equals(other.DcaID) &&
            EqualityComparer<IEndPointDevice>.Default.Equals(EndpointDevice, other.EndpointDevice) &&
            NotificationTimestamp == other.NotificationTimestamp;

        /// <summary>
        /// Hashing uses the same three values as Equals, which keeps equal results in the same hash
        /// bucket.
        /// </summary>
        public override int GetHashCode()
            => HashCode.Combine(DcaID, EndpointDevice, NotificationTimestamp);

        public static bool operator == (EndPointNotificationResult left, EndPointNotificationResult right)
            => EqualityComparer<EndPointNotificationResult>.Default.Equals(left, right);

        public static bool operator != (EndPointNotificationResult left, EndPointNotificationResult right)
            => !(left == right);
    }
}
