/*
 * Base of the offline, online, changed and not-changed notification models, each of which converts
 * the endpoint result held here.
 */
using PELDARIX.Edge.Connector.Common.ApiModel.Result;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class EndPointNotification_ApiModel
    {
        public EndPointNotificationResult_ApiModel EndPointNotificationResult { get; set; } = new EndPointNotificationResult_ApiModel();
    }
}
