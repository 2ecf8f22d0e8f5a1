/*
 * Carries the identifiers of a walk and converts them to WalkIdentifiers. The request ID has a
 * default instance and is always converted, while the account, device type and device IDs have no
 * default and reach the model as null when absent.
 */
using PELDARIX.Edge.Connector.Basic.ApiModel;
using PELDARIX.Edge.Connector.Common.Walk;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Walk
{
    public class WalkIdentifiers_ApiModel
    {

        public WalkRequestID_ApiModel RequestID { get; set; } = new WalkRequestID_ApiModel();

        public AccountID_ApiModel AccountID { get; set; }

        public DeviceTypeID_ApiModel DeviceTypeID { get; set; }

        public DeviceID_ApiModel DeviceID { get; set; }

        public WalkIdentifiers ToModel()
        {
            return new WalkIdentifiers(
                    this.RequestID.ToModel(),
                    this.AccountID?.ToModel(),
                    this.DeviceTypeID?.ToModel(),
                    this.DeviceID?.ToModel()
                );
        }
    }
}
