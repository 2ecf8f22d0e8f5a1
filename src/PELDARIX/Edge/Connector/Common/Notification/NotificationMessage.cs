/*
 * Wraps an endpoint notification with a type tag taken from its concrete class, and gives the
 * wrapper value equality. The constructor maps each known notification class to a NotificationType
 * and throws for any other. Equals compares the tags first and then defers to the matching
 * notification class's own Equals. The operators go through
 * EqualityComparer<NotificationMessage>.Default, which settles null operands before calling
 * Equals.
 */
using System;
using PELDARIX.Edge.Connector.Basic;

namespace PELDARIX.Edge.Connector.Common.Notification
{
    public class NotificationMessage : IEquatable<NotificationMessage>
    {
        public static NotificationMessage EMPTY = new NotificationMessage(EndPointNotification.EMPTY);

        public NotificationType NotificationType { get; }

        public EndPointNotification Notification { get; }

        public NotificationMessage(EndPointNotification endPointNotification)
        {
            // Each `is` test also matches subclasses, so the first matching branch in this chain
            // decides the tag; a null argument fails every test and reaches the throw.
            NotificationType
                = endPointNotification is EndPointOfflineNotification ? NotificationType.EndPointOffline
                  : endPointNotification is EndPointOnlineNotification ? NotificationType.EndPointOnline
                  : endPointNotification is CollectGroupChangedNotification_OLD ? NotificationType.CollectGroupChanged
                  : endPointNotification is CollectGroupNotChangedNotification_OLD ? NotificationType.CollectGroupNotChanged
                  : endPointNotification is EndPointNotificationEmtpy ? NotificationType.Empty
                  : throw new Exception("Unknown endpointNotification");
            Notification = endPointNotification;
        }
        
        /// <summary>
        /// A null or an object of another type becomes null through `as`, so the typed Equals
        /// returns false.
        /// </summary>
        public override bool Equals(Object obj) => Equals(obj as NotificationMessage);

        public bool Equals(NotificationMessage other)
        {
            if (other == null)
            {
                return false;
            }

            if (NotificationType != other.NotificationType)
            {
                return false;
            }

            // The notification types already match, so each case casts the other side to the same
            // class and compares by that class's own equality; two empty notifications are equal.
            return Notification switch
            {
                EndPointNotificationEmtpy _ => true,
                CollectGroupChangedNotification_OLD n => n.Equals(other.Notification as CollectGroupChangedNotification_OLD),
                CollectGroupNotChangedNotification_OLD n => n.Equals(other.Notification as CollectGroupNotChangedNotification_OLD),
                EndPointOfflineNotification n => n.Equals(other.Notification as EndPointOfflineNotification),
                EndPointOnlineNotification n => n.Equals(other.Notification as EndPointOnlineNotification),
                _ => false
            };
        }
        
        /// <summary>
        /// Equal messages hash alike only if each notification class's GetHashCode agrees with its
        /// own Equals.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(NotificationType, Notification);

        /// <summary>
        /// The default comparer treats two nulls as equal and one null as unequal, so
        /// Equals(NotificationMessage) is only reached with two non-null operands.
        /// </summary>
        public static bool operator ==(NotificationMessage left, NotificationMessage right) => System.Collections.Generic.EqualityComparer<NotificationMessage>.Default.Equals(left, right);

        public static bool operator !=(NotificationMessage left, NotificationMessage right) => !(left == right);
        
    }
}
