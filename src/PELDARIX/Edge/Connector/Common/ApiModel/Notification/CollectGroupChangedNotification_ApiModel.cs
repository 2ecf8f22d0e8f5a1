/*
 * Wire model for a standalone collect-group change that also inherits the endpoint result from
 * EndPointNotification_ApiModel. ToModel converts both nested results and hands them to
 * CollectGroupChangedNotification_OLD together with LastTimeSend, which defaults to null.
 */
using PELDARIX.Edge.Connector.Common.ApiModel.Result;
using PELDARIX.Edge.Connector.Common.Notification;
using System;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class CollectGroupChangedNotification_ApiModel : EndPointNotification_ApiModel
    {
        public CollectGroupChangeResult_ApiModel OidGroupChangeResult { get; set; } = new CollectGroupChangeResult_ApiModel();

        public Nullable<DateTime> LastTimeSend { get; set; } = null;

        public CollectGroupChangedNotification_OLD ToModel()
        {
            return new CollectGroupChangedNotification_OLD(
                 EndPointNotificationResult.ToModel(),
                 OidGroupChangeResult.ToModel(),
                 LastTimeSend);
        }
    }
}
