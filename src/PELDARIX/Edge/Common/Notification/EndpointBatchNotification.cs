/*
 * Groups the notification details for one endpoint device into a single batch. Each
 * NotificationDetails entry carries a timestamp and at most one of a changed or not-changed
 * collect group notification; its private constructor and three Create overloads keep that rule. A
 * batch compares by device and by the collection's own equality, and its ToString prints the
 * device followed by the entry count.
 */
using PELDARIX.Common;
using PELDARIX.Edge.Common.Definition;
using WELTERIX.Tools.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELDARIX.Edge.Common.Notification;

public sealed class EndpointBatchNotification : IEquatable<EndpointBatchNotification>
{
    /// <summary>
    /// Stores the device and the collection exactly as passed, with no null checks.
    /// </summary>
    public EndpointBatchNotification(IEndPointDevice endPointDevice, ListCollection<NotificationDetails> notifications)
    {
        Device = endPointDevice;
        Notifications = notifications;
    }
    public IEndPointDevice Device { get; }
    /// <summary>
    /// Batch equality and hashing use ListCollection's own Equals and GetHashCode for this member,
    /// so whether two batches holding the same entries are equal depends on that type.
    /// </summary>
    public ListCollection<NotificationDetails> Notifications { get; }

    /// <inheritdoc />
    public override bool Equals(object? obj) => Equals(obj as EndpointBatchNotification);

    /// <inheritdoc />
    public bool Equals(EndpointBatchNotification? other) => other != null &&
               EqualityComparer<IEndPointDevice>.Default.Equals(Device, other.Device) &&
               EqualityComparer<ListCollection<NotificationDetails>>.Default.Equals(Notifications, other.Notifications);

    /// <inheritdoc />
    public override int GetHashCode() => HashCode.Combine(Device, Notifications);
    /// <summary>
    /// Two nulls are equal and one null is not; otherwise Equals compares the device and then the
    /// notifications.
    /// </summary>
    public static bool operator ==(EndpointBatchNotification? left, EndpointBatchNotification? right) => EqualityComparer<EndpointBatchNotification>.Default.Equals(left, right);
    public static bool operator !=(EndpointBatchNotification? left, EndpointBatchNotification? right) => !(left == right);

    /// <inheritdoc />
    public override string ToString() => $"{Device} - {Notifications.Count()}";

    /// <summary>
    /// One timestamped entry in a batch; two entries are equal when the timestamps match and both
    /// Changed and NotChanged are equal, with two nulls counting as a match.
    /// </summary>
    public sealed class NotificationDetails : IEquatable<NotificationDetails>
    {
        /// <summary>
        /// Compared with DateTime's ==, which looks only at ticks, so a UTC value and a local value
        /// with the same ticks are equal.
        /// </summary>
        public DateTime NotificationTimestamp { get; }
        public CollectGroupChangedNotification? Changed { get; }
        public CollectGroupNotChangedNotification? NotChanged { get; }
        /// <summary>
        /// Private so that callers go through Create, which sets at most one of the two
        /// notification fields.
        /// </summary>
        private NotificationDetails(DateTime notificationTimestamp, CollectGroupChangedNotification? change, CollectGroupNotChangedNotification? notChange)
        {
            NotificationTimestamp = notificationTimestamp;
            Changed = change;
            NotChanged = notChange;
        }

        public static NotificationDetails Create(DateTime notificationTimestamp, CollectGroupChangedNotification changed) => new(notificationTimestamp, changed, null);
        public static NotificationDetails Create(DateTime notificationTimestamp, CollectGroupNotChangedNotification notChanged) => new(notificationTimestamp, null, notChanged);
        /// <summary>
        /// Timestamp-only entry with both notifications null; its ToString ends in Unknown.
        /// </summary>
        public static NotificationDetails Create(DateTime notificationTimestamp) => new(notificationTimestamp, null, null);

        /// <inheritdoc />
        public override bool Equals(object? obj) => Equals(obj as NotificationDetails);

        /// <inheritdoc />
        public bool Equals(NotificationDetails? other) => other != null &&
                   NotificationTimestamp == other.NotificationTimestamp &&
                   EqualityComparer<CollectGroupChangedNotification?>.Default.Equals(Changed, other.Changed) &&
                   EqualityComparer<CollectGroupNotChangedNotification?>.Default.Equals(NotChanged, other.NotChanged);

        /// <inheritdoc />
        public override int GetHashCode() => HashCode.Combine(NotificationTimestamp, Changed, NotChanged);
        public static bool operator ==(NotificationDetails? left, NotificationDetails? right) => EqualityComparer<NotificationDetails>.Default.Equals(left, right);
        public static bool operator !=(NotificationDetails? left, NotificationDetails? right) => !(left == right);

        /// <inheritdoc />
        public override string ToString() => $"{NotificationTimestamp} {NotificationDetailsToDebugString()}";

        /// <summary>
        /// NotChanged is checked first, though the Create overloads never set both. A missing group
        /// name yields just the prefix, for example "Changed: ".
        /// </summary>
        private string NotificationDetailsToDebugString()
        {
            if (NotChanged != null)
            {
                return "NotChanged: " + NotChanged?.CollectGroupNotChangeResult?.CollectGroupIdentityDetails?.Name;
            }

            if (Changed != null)
            {
                return "Changed: " + Changed?.CollectGroupChangeResult?.CollectGroupIdentityDetails?.Name;
            }

            return "Unknown";
        }
    }
}
