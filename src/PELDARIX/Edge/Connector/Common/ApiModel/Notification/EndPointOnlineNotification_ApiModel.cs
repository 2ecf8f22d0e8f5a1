/*
 * Online notification model that carries a device-type collected result alongside the inherited
 * endpoint result. ToModel converts the endpoint result first, then the device-type result, into
 * EndPointOnlineNotification.
 */
using PELDARIX.Edge.Connector.Common.ApiModel.Result;
using PELDARIX.Edge.Connector.Common.Notification;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class EndPointOnlineNotification_ApiModel : EndPointNotification_ApiModel
    {
        public DeviceTypeCollectedResult_ApiModel DeviceTypeCollectedResult { get; set; } = new DeviceTypeCollectedResult_ApiModel();

        public EndPointOnlineNotification ToModel()
        {
            return new EndPointOnlineNotification(
                EndPointNotificationResult.ToModel(),
                DeviceTypeCollectedResult.ToModel());
        }
    }
}
