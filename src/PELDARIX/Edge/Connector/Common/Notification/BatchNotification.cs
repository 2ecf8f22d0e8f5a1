/*
 * Immutable batch of per-endpoint notifications, stamped with a send time and the DCA identifiers
 * it belongs to. Equality and hashing use only the identifiers and the notification set, so SentAt
 * never affects comparison.
 */
using PELDARIX.Edge.Connector.Basic;
using WELTERIX.Tools.Collections;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Connector.Common.Notification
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

		public override bool Equals(object obj) { return Equals(obj as BatchNotification); }
		public bool Equals(BatchNotification other)
		{
			// Two batches with equal identifiers and notification sets but different SentAt values
			// compare equal. The set comparison is delegated to HashSetCollection's own Equals.
			return other is not null &&
				   DcaIdentifiers.Equals(other.DcaIdentifiers) &&
				   EqualityComparer<HashSetCollection<EndpointBatchNotification>>.Default.Equals(Notifications, other.Notifications);
		}

		public override int GetHashCode() { return HashCode.Combine(DcaIdentifiers, Notifications); }

		/// <summary>
		/// Goes through EqualityComparer.Default, so two nulls are equal and null against non-null
		/// is unequal without calling Equals.
		/// </summary>
		public static bool operator ==(BatchNotification left, BatchNotification right) { return EqualityComparer<BatchNotification>.Default.Equals(left, right); }
		public static bool operator !=(BatchNotification left, BatchNotification right) { return !(left == right); }

	}
}
