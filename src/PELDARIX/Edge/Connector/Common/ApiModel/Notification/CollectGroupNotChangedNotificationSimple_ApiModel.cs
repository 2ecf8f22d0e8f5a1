/*
 * Wire model for an unchanged collect group inside a batch entry. It has no endpoint result, so
 * ToModel only converts the nested not-changed result, which starts as an empty object.
 */
using PELDARIX.Edge.Connector.Common.ApiModel.Result;
using PELDARIX.Edge.Connector.Common.Notification;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class CollectGroupNotChangedNotificationSimple_ApiModel
    {
        public CollectGroupNotChangeResult_ApiModel OidGroupNotChangeResult { get; set; } = new CollectGroupNotChangeResult_ApiModel();

        public CollectGroupNotChangedNotification ToModel()
        {
            return new CollectGroupNotChangedNotification(OidGroupNotChangeResult.ToModel());
        }
    }
}
