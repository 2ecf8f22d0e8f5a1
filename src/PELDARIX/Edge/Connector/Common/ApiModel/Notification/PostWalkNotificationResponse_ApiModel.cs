/*
 * Memberless model for the response to a walk notification post.
 */
namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class PostWalkNotificationResponse_ApiModel
    {
    }
}
