/*
 * Standalone unchanged-group model that inherits the endpoint result. ToModel converts that result
 * and the not-changed result into CollectGroupNotChangedNotification_OLD. Both default to empty
 * instances, so omitted fields never leave them null.
 */
using PELDARIX.Edge.Connector.Common.ApiModel.Result;
using PELDARIX.Edge.Connector.Common.Notification;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class CollectGroupNotChangedNotification_ApiModel : EndPointNotification_ApiModel
    {
        public CollectGroupNotChangeResult_ApiModel OidGroupNotChangeResult { get; set; } = new CollectGroupNotChangeResult_ApiModel();

        public CollectGroupNotChangedNotification_OLD ToModel()
        {

            return new CollectGroupNotChangedNotification_OLD(EndPointNotificationResult.ToModel(), OidGroupNotChangeResult.ToModel());
        }
    }
}
