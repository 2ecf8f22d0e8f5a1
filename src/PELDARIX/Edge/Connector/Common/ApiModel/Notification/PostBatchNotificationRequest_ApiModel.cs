using PELDARIX.Edge.Connector.Basic;
using PELDARIX.Edge.Connector.Common.Notification;
using WELTERIX.Tools.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    /// <summary>
    /// Batched endpoint histories from one instance; the histories travel as an encoded transfer
    /// object.
    /// </summary>
    public class PostBatchNotificationRequest_ApiModel
    {
        public DateTime SentAt { get; set; }

        public Guid DcaID { get; set; }

        public int AccountID { get; set; }

        public int DatabaseID { get; set; }

        /// <summary>
        /// Defaults to an empty object of its own, so a deserializer filling it in place never
        /// writes into the shared EMPTY; its default Encoding decides how an absent field is decoded.
        /// </summary>
        public TransferObject_ApiModel EndpointHistoriesCompressed { get; set; } = new TransferObject_ApiModel();

        /// <summary>
        /// Returns null when the histories cannot be decoded, so callers must check before use.
        /// </summary>
        public BatchNotification ToModel()
        {
            List<EndpointBatchNotification_ApiModel> endpointBatchObjects =
                EndpointBatchNotificationHelper.FromTransferObject(this.EndpointHistoriesCompressed);

            if (endpointBatchObjects == null)
            {
                return null;
            }

            // The integer ids are cast to the enums without range checks, so unknown numbers pass
            // through.
            return
                new BatchNotification(
                    this.SentAt,
                    new DcaIdentifiers(
                        DcaID: new DcaInstanceID(this.DcaID),
                        AccountID: new AccountID((Account_Values)this.AccountID),
                        DatabaseID: new DatabaseID((Database_Values)this.DatabaseID)),
                    new HashSetCollection<EndpointBatchNotification>(
                        endpointBatchObjects.Select(p => p.ToModel())));
        }
    }
}
