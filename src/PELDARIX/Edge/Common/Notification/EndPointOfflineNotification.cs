/*
 * Offline variant of EndPointNotification that equals another notification only when that one is
 * also offline and its result Equals this one's; == is not overloaded, so it still compares
 * references.
 */
using PELDARIX.Edge.Common.Result;
using System;
namespace PELDARIX.Edge.Common.Notification
{
    public class EndPointOfflineNotification : EndPointNotification
    {
        public EndPointOfflineNotification(EndPointNotificationResult endPointNotificationResult) : base(endPointNotificationResult)
        {
        }

        /// <inheritdoc />
        public override int GetHashCode() => HashCode.Combine(EndPointNotificationResult);

        /// <inheritdoc />
        public override bool Equals(object? other)
        {
            return other is EndPointOfflineNotification notification && EndPointNotificationResult.Equals(notification.EndPointNotificationResult);
        }
    }
}
