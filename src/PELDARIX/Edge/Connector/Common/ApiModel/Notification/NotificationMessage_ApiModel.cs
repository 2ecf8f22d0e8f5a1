/*
 * Wire model for one notification message: a type tag plus the notification body. ToModel converts
 * the body into a NotificationMessage.
 */
using PELDARIX.Edge.Connector.Basic;
using PELDARIX.Edge.Connector.Common.Notification;
using System;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class NotificationMessage_ApiModel
    {
        public NotificationType NotificationType { get; set; }

        public EndPointNotification_ApiModel Notification { get; set; } = new EndPointNotification_ApiModel();

        public NotificationMessage ToModel()
        {
            // Chooses the branch by the body's runtime type, not by the NotificationType property.
            // The default body is the base class itself, so it throws here, and so does a null
            // body.
            switch (Notification)
            {
                case EndPointOfflineNotification_ApiModel notification:
                    return new NotificationMessage(notification.ToModel());
                case EndPointOnlineNotification_ApiModel notification:
                    return new NotificationMessage(notification.ToModel());
                case CollectGroupNotChangedNotification_ApiModel notification:
                    return new NotificationMessage(notification.ToModel());
                case CollectGroupChangedNotification_ApiModel notification:
                    return new NotificationMessage(notification.ToModel());
                default:
                    throw new Exception("Unknown NotificationType");
            }
        }
    }
}
