/*
 * Holds one batch of endpoint notifications, together with the time it was sent and the DCA
 * identifiers it belongs to, as an immutable value that compares by content. Equality and hashing
 * look only at the identifiers and the notification set. Two batches that differ only in SentAt
 * therefore compare equal and land in the same hash bucket.
 */
using PELDARIX.Common;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Common.Notification
{
    public sealed class BatchNotification : IEquatable<BatchNotification>
    {
        public DateTime SentAt { get; }

        public DcaIdentifiers DcaIdentifiers { get; }

        public HashSetCollection<EndpointBatchNotification> Notifications { get; }


        public BatchNotification(DateTime sentAt, DcaIdentifiers dcaIdentifiers, HashSetCollection<EndpointBatchNotification> notifications)
        {
            SentAt = sentAt;
            DcaIdentifiers = dcaIdentifiers;
            Notifications = notifications;
        }

        public override bool Equals(object? obj)
            => Equals(obj as BatchNotification);

        /// <summary>
        /// SentAt is deliberately absent here and in GetHashCode. Notifications is compared through
        /// its type's default equality, so set comparison depends on how HashSetCollection defines
        /// Equals.
        /// </summary>
        public bool Equals(BatchNotification? other)
            => other is not null &&
                DcaIdentifiers.Equals(other.DcaIdentifiers) &&
                EqualityComparer<HashSetCollection<EndpointBatchNotification>>.Default.Equals(Notifications, other.Notifications);

        public override int GetHashCode()
            => HashCode.Combine(DcaIdentifiers, Notifications);

        /// <summary>
        /// EqualityComparer.Default treats two nulls as equal and one null as unequal before
        /// calling Equals, so the operators accept null on either side.
        /// </summary>
        public static bool operator == (BatchNotification left, BatchNotification right)
            => EqualityComparer<BatchNotification>.Default.Equals(left, right);

        public static bool operator != (BatchNotification left, BatchNotification right)
            => !(left == right);
    }
}
