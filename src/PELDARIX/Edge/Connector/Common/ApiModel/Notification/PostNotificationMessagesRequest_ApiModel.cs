/*
 * Request body holding notification messages. The list starts empty, so an omitted field does not
 * leave it null.
 */
using PELDARIX.Edge.Connector.Common.Notification;
using System.Collections.Generic;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class PostNotificationMessagesRequest_ApiModel
    {
        public List<NotificationMessage_ApiModel> NotificationMessages { get; set; } = new List<NotificationMessage_ApiModel>();
    }
}
