/*
 * Wraps an endpoint notification and records its kind as a NotificationType, chosen from the
 * runtime subtype when the message is built. Equality first requires the same kind and then defers
 * to the subtype: empty messages are always equal, and offline and online ones use their own
 * Equals.
 */
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Common.Notification
{
    public class NotificationMessage : IEquatable<NotificationMessage>
    {
        /// <summary>
        /// Built on EndPointNotification.EMPTY, so its NotificationType is Empty.
        /// </summary>
        public static NotificationMessage EMPTY = new(EndPointNotification.EMPTY);

        public NotificationMessage(EndPointNotification endPointNotification)
        {
            // Type patterns never match null or a plain EndPointNotification, so both reach the
            // default branch and throw; only Offline, Online and Empty are ever assigned here.
            switch (endPointNotification)
            {
                case EndPointOfflineNotification _:
                    NotificationType = NotificationType.EndPointOffline;
                    break;
                case EndPointOnlineNotification _:
                    NotificationType = NotificationType.EndPointOnline;
                    break;
                case EndPointNotificationEmtpy _:
                    NotificationType = NotificationType.Empty;
                    break;
                default:
                    throw new Exception("Unknown endpointNotification");
            }

            Notification = endPointNotification;
        }

        public NotificationType NotificationType { get; }

        public EndPointNotification Notification { get; }

        /// <inheritdoc />
        public override bool Equals(object? obj) => Equals(obj as NotificationMessage);

        /// <inheritdoc />
        public bool Equals(NotificationMessage? other)
        {
            if (other == null)
            {
                return false;
            }

            // Once the kinds match, other.Notification has the same subtype as this one, so the
            // casts in the switch below yield a non-null value.
            if (NotificationType != other.NotificationType)
            {
                return false;
            }

            // The types already match, so two Empty messages are equal.
            return Notification switch
            {
                EndPointNotificationEmtpy _ => true,
                EndPointOfflineNotification off => off.Equals(other.Notification as EndPointOfflineNotification),
                EndPointOnlineNotification on => on.Equals(other.Notification as EndPointOnlineNotification),
                _ => false,
            };
        }

        /// <inheritdoc />
        public override int GetHashCode() => HashCode.Combine(NotificationType, Notification);
        /// <summary>
        /// Null handling comes from the default comparer: two nulls are equal and one null is not.
        /// </summary>
        public static bool operator ==(NotificationMessage? left, NotificationMessage? right) => EqualityComparer<NotificationMessage>.Default.Equals(left, right);
        public static bool operator !=(NotificationMessage? left, NotificationMessage? right) => !(left == right);

    }
}
