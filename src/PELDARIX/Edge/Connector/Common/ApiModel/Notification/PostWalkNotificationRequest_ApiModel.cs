/*
 * Wire model for a posted walk result: DCA identifiers, the endpoint device, walk identifiers and
 * a compressed walk result. ToModel decodes the compressed result first. If that yields null it
 * returns null; otherwise it converts every part into a WalkNotification.
 */
using PELDARIX.Edge.Common.Definition;
using PELDARIX.Edge.Connector.Basic;
using PELDARIX.Edge.Connector.Common.ApiModel.Walk;
using PELDARIX.Edge.Connector.Common.Notification;
using WELTERIX.Snmp.Definition;
using System;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class PostWalkNotificationRequest_ApiModel
    {
        public DateTime SentAt { get; set; }

        public Guid DcaID { get; set; }

        /// <summary>
        /// Kept as plain integers on the wire. ToModel casts them to enums without range checks, so
        /// 7 becomes (Account_Values)7 even if no member has that value.
        /// </summary>
        public int AccountID { get; set; }

        public int DatabaseID { get; set; }

        public EndPointDevice_ApiModel EndPointDevice { get; set; } = new EndPointDevice_ApiModel();

        public WalkIdentifiers_ApiModel WalkIdentifiers { get; set; } = new WalkIdentifiers_ApiModel();

        /// <summary>
        /// Defaults to an empty object of its own, so a deserializer filling it in place never
        /// writes into the shared EMPTY.
        /// </summary>
        public TransferObject_ApiModel WalkResultCompressed { get; set; } = new TransferObject_ApiModel();

        public WalkNotification ToModel()
        {
            var pduTagCollection = WalkNotificationHelper.FromTransferObject(this.WalkResultCompressed);
            // A null from the helper is returned as is, before any other field is converted, so
            // callers must check for null.
            if (pduTagCollection is null)
            {
                return null;
            }

            return
                new WalkNotification(
                    this.SentAt,
                    new DcaIdentifiers(
                        DcaID: new DcaInstanceID(this.DcaID),
                        AccountID: new AccountID((Account_Values)this.AccountID),
                        DatabaseID: new DatabaseID((Database_Values)this.DatabaseID)),
                    this.EndPointDevice.ToModel(),
                    this.WalkIdentifiers.ToModel(),
                    new PduTagSingleCollection(pduTagCollection.ToModel()));
        }
    }
}
