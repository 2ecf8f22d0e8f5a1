/*
 * Immutable message pairing a set of identifiers with a list of statuses and a send time, with
 * value equality over all three fields. Statuses compare through ListCollection's own Equals, so
 * whether two notifications with equal contents match depends on that type.
 */
using PELDARIX.Common;
using WELTERIX.Tools.Collections;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Status.Definition
{
    public class BatchStatusNotification : IEquatable<BatchStatusNotification>
    {
        public BatchStatusNotification(
            DcaIdentifiers dcaIdentifiers,
            ListCollection<EdgeStatus> statuses,
            DateTime sentAt
            )
        {
            DcaIdentifiers = dcaIdentifiers;
            Statuses = statuses;
            SentAt = sentAt;
        }

        public DcaIdentifiers DcaIdentifiers { get; }
        public ListCollection<EdgeStatus> Statuses { get; }
        public DateTime SentAt { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as BatchStatusNotification);
        }

        public bool Equals(BatchStatusNotification other)
        {
            // DcaIdentifiers.Equals is called on this instance, so a notification holding null
            // identifiers throws instead of returning false; SentAt compares ticks only, ignoring
            // DateTimeKind.
            return other != null &&
                   DcaIdentifiers.Equals(other.DcaIdentifiers) &&
                   EqualityComparer<ListCollection<EdgeStatus>>.Default.Equals(Statuses, other.Statuses) &&
                   SentAt == other.SentAt;
        }

        public override int GetHashCode()
        {
            // Uses the same three fields as Equals, so equal notifications always hash alike.
            return HashCode.Combine(DcaIdentifiers, Statuses, SentAt);
        }

        public static bool operator ==(BatchStatusNotification left, BatchStatusNotification right)
        {
            // The default comparer treats two nulls as equal and one null as unequal, then falls
            // through to Equals(BatchStatusNotification).
            return EqualityComparer<BatchStatusNotification>.Default.Equals(left, right);
        }

        public static bool operator !=(BatchStatusNotification left, BatchStatusNotification right)
        {
            return !(left == right);
        }
    }
}
