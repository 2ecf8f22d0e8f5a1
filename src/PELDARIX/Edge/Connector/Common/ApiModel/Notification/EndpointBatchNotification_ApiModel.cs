/*
 * Wire model for one endpoint's batch: the endpoint device plus its timestamped notification
 * entries. ToModel converts the device and every entry into an EndpointBatchNotification.
 */
using PELDARIX.Edge.Connector.Common.Notification;
using WELTERIX.Tools.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class EndpointBatchNotification_ApiModel
    {
        public EndPointDevice_ApiModel EndpointDevice { get; set; } = new EndPointDevice_ApiModel();

        public List<NotificationDetails_ApiModel> Notifications { get; set; } = new List<NotificationDetails_ApiModel>();

        public class NotificationDetails_ApiModel
        {
            public DateTime NotificationTimestamp { get; set; }

            public CollectGroupChangedNotificationSimple_ApiModel Changed { get; set; } = null;

            public CollectGroupNotChangedNotificationSimple_ApiModel NotChanged { get; set; } = null;

            /// <summary>
            /// Changed wins over NotChanged when both are non-null. When neither is set, the entry
            /// keeps only its timestamp, which is DateTime.MinValue if the field was absent.
            /// </summary>
            public EndpointBatchNotification.NotificationDetails ToModel()
            {
                var changed = this.Changed;
                var notChanged = this.NotChanged;

                if (changed != null)
                {
                    return EndpointBatchNotification.NotificationDetails.Create(NotificationTimestamp, changed.ToModel());
                }
                else if (notChanged != null)
                {
                    return EndpointBatchNotification.NotificationDetails.Create(NotificationTimestamp, notChanged.ToModel());
                }
                else
                {
                    return EndpointBatchNotification.NotificationDetails.Create(NotificationTimestamp);
                }
            }
        };

        public EndpointBatchNotification ToModel()
        {
            // Select is deferred, so each entry's ToModel runs only when the collection enumerates
            // it. A null Notifications list throws ArgumentNullException at once.
            return new EndpointBatchNotification(
                this.EndpointDevice.ToModel(),
                new ListCollection<EndpointBatchNotification.NotificationDetails>(
                    this.Notifications.Select(p => p.ToModel())));
        }
    }
}
