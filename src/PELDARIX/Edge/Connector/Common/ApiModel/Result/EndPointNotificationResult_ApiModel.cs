/*
 * Rebuilds an endpoint notification from a flat payload: DcaID, AccountID and DatabaseID are
 * regrouped into DcaIdentifiers, and the endpoint device and timestamp are passed through.
 */
using PELDARIX.Edge.Connector.Basic;
using PELDARIX.Edge.Connector.Basic.ApiModel;
using System;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Result
{
    public class EndPointNotificationResult_ApiModel
    {
        public Guid DcaID { get; set; }
        public Int32 AccountID { get; set; }
        public Int32 DatabaseID { get; set; }


        public EndPointDevice_ApiModel EndpointDevice { get; set; }
            = new EndPointDevice_ApiModel();
        
        public DateTime NotificationTimestamp { get; set; }

        /// <summary>
        /// The int-to-enum casts do not validate, so an ID with no named Account_Values or
        /// Database_Values member passes through as its raw number.
        /// </summary>
        public PELDARIX.Edge.Connector.Common.Result.EndPointNotificationResult ToModel() =>
            new PELDARIX.Edge.Connector.Common.Result.EndPointNotificationResult(   
                new DcaIdentifiers(
                    new DcaInstanceID(this.DcaID),
                    new AccountID((Account_Values)this.AccountID),
                    new DatabaseID((Database_Values)this.DatabaseID)
                ),
                EndpointDevice.ToModel(),
                this.NotificationTimestamp
            );
    }
}
