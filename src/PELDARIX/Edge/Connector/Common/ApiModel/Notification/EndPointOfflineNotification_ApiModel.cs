/*
 * Offline notification model with no fields of its own. ToModel only wraps the converted inherited
 * endpoint result in EndPointOfflineNotification.
 */
using PELDARIX.Edge.Connector.Common.ApiModel.Result;
using PELDARIX.Edge.Connector.Common.Notification;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class EndPointOfflineNotification_ApiModel : EndPointNotification_ApiModel
    {
        public EndPointOfflineNotification ToModel()
        {
            return new EndPointOfflineNotification(EndPointNotificationResult.ToModel());
        }
    }
}
