/*
 * Wire model for one collect-group change inside a batch entry. ToModel converts the nested change
 * result and passes LastTimeSend through unchanged, which is null when no send time was supplied.
 */
using PELDARIX.Edge.Connector.Common.ApiModel.Result;
using PELDARIX.Edge.Connector.Common.Notification;
using System;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class CollectGroupChangedNotificationSimple_ApiModel
    {
        public CollectGroupChangeResult_ApiModel OidGroupChangeResult { get; set; } = new CollectGroupChangeResult_ApiModel();

        public Nullable<DateTime> LastTimeSend { get; set; } = null;

        public CollectGroupChangedNotification ToModel()
        {
            return new CollectGroupChangedNotification(OidGroupChangeResult.ToModel(), LastTimeSend);
        }
    }
}
