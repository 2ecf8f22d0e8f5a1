/*
 * Groups the notifications for one endpoint device into an ordered list of timestamped details.
 * Each detail holds a changed result, a not-changed result, or neither. BatchNotification collects
 * these per-device batches into a set, so the equality and hashing here decide how batches are
 * matched inside that set.
 */
using PELDARIX.Edge.Common.Definition;
using WELTERIX.Tools.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELDARIX.Edge.Connector.Common.Notification
{
	public sealed class EndpointBatchNotification : IEquatable<EndpointBatchNotification>
	{
		public IEndPointDevice Device { get; }
		/// <summary>
		/// Kept as a list, so the order of details is part of whatever ListCollection's Equals
		/// compares.
		/// </summary>
		public ListCollection<NotificationDetails> Notifications { get; }

		public EndpointBatchNotification(IEndPointDevice endPointDevice, ListCollection<NotificationDetails> notifications)
		{
			Device = endPointDevice;
			Notifications = notifications;
		}

		public override bool Equals(object obj) { return Equals(obj as EndpointBatchNotification); }
		public bool Equals(EndpointBatchNotification other)
		{
			// Device and list are both compared through their own types' Equals. The list
			// comparison is only as deep as ListCollection makes it.
			return other is not null
				&& EqualityComparer<IEndPointDevice>.Default.Equals(Device, other.Device)
				&& EqualityComparer<ListCollection<NotificationDetails>>.Default.Equals(Notifications, other.Notifications);
		}

		public override int GetHashCode() { return HashCode.Combine(Device, Notifications); }

		public static bool operator ==(EndpointBatchNotification left, EndpointBatchNotification right)
		{
			return EqualityComparer<EndpointBatchNotification>.Default.Equals(left, right);
		}

		public static bool operator !=(EndpointBatchNotification left, EndpointBatchNotification right)
		{
			return !(left == right);
		}

		/// <summary>
		/// Gives the device and the number of details, for example "device - 3". Enumerable.Count
		/// throws if Notifications is null.
		/// </summary>
		public override string ToString() { return $"{Device} - {Notifications.Count()}"; }

		/// <summary>
		/// One timestamped entry in a batch. The factory methods set at most one of Changed and
		/// NotChanged, so a detail never holds both.
		/// </summary>
		public sealed class NotificationDetails : IEquatable<NotificationDetails>
		{
			public DateTime NotificationTimestamp { get; }
			public CollectGroupChangedNotification Changed { get; }
			public CollectGroupNotChangedNotification NotChanged { get; }

			/// <summary>
			/// Private, so instances come only from the Create overloads and their null rules.
			/// </summary>
			private NotificationDetails(DateTime notificationTimestamp, CollectGroupChangedNotification change, CollectGroupNotChangedNotification notChange)
			{
				NotificationTimestamp = notificationTimestamp;
				Changed = change;
				NotChanged = notChange;
			}

			public static NotificationDetails Create(DateTime notificationTimestamp, CollectGroupChangedNotification changed)
			{
				return new NotificationDetails(notificationTimestamp, changed, null);
			}

			public static NotificationDetails Create(DateTime notificationTimestamp, CollectGroupNotChangedNotification notChanged)
			{
				return new NotificationDetails(notificationTimestamp, null, notChanged);
			}

			/// <summary>
			/// Creates a detail with only a timestamp. Both payloads are null, and ToString reports
			/// it as "Unknown".
			/// </summary>
			public static NotificationDetails Create(DateTime notificationTimestamp)
			{
				return new NotificationDetails(notificationTimestamp, null, null);
			}

			public override bool Equals(object obj) { return Equals(obj as NotificationDetails); }
			public bool Equals(NotificationDetails other)
			{
				// All three fields must match, including the timestamp. Null payloads are equal
				// only to null.
				return other is not null
					&& NotificationTimestamp == other.NotificationTimestamp
					&& EqualityComparer<CollectGroupChangedNotification>.Default.Equals(Changed, other.Changed)
					&& EqualityComparer<CollectGroupNotChangedNotification>.Default.Equals(NotChanged, other.NotChanged);
			}

			public override int GetHashCode() { return HashCode.Combine(NotificationTimestamp, Changed, NotChanged); }

			public static bool operator ==(NotificationDetails left, NotificationDetails right) { return EqualityComparer<NotificationDetails>.Default.Equals(left, right); }
			public static bool operator !=(NotificationDetails left, NotificationDetails right) { return !(left == right); }

			/// <summary>
			/// Prefixes the timestamp to the payload summary built below.
			/// </summary>
			public override string ToString() { return $"{NotificationTimestamp} {NotificationDetailsToDebugString()}"; }

			private string NotificationDetailsToDebugString()
			{
				// NotChanged is checked first. This only matters if both were set, which the
				// factories never do.
				if (NotChanged is CollectGroupNotChangedNotification notChanged)
				{
					return $"NotChanged: {notChanged.CollectGroupNotChangeResult.CollectGroupIdentityDetails.Name}";
				}
				if (Changed is CollectGroupChangedNotification changed)
				{
					return $"Changed: {changed.CollectGroupChangeResult.CollectGroupName}";
				}
				// Reached for details made by the timestamp-only Create.
				return "Unknown";
			}
		}
	}

}
