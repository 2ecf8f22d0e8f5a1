/*
 * Memberless model for the response to a notification messages post.
 */
using PELDARIX.Edge.Connector.Common.Notification;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class PostNotificationMessagesResponse_ApiModel
    {
    }
}
