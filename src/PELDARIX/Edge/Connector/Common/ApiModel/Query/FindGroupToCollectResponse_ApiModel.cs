/*
 * Serializable shape of a groups-to-collect reply; ToModel wraps the device type and the converted
 * group collects in one GroupsToCollectForDeviceType inside a FindGroupsToCollectResponse.
 */
using PELDARIX.Edge.Connector.Basic;
using PELDARIX.Edge.Connector.Basic.ApiModel;
using PELDARIX.Edge.Connector.Common.Query;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Query
{
    public class FindGroupToCollectResponse_ApiModel
    {
        public GroupCollectCollection_ApiModel OidGroupCollects { get; set; }
                = new GroupCollectCollection_ApiModel();

        public DeviceType_Values DeviceTypeID { get; set; }

        /// <summary>
        /// The hash is fixed at None and the third argument at false, where the sibling models read
        /// that argument from a property.
        /// </summary>
        public FindGroupsToCollectResponse ToModel() => new FindGroupsToCollectResponse(
               new GroupsToCollectForDeviceType(
                   new GroupsToCollectForDeviceType.DeviceTypeDetails(this.DeviceTypeID, GroupsToCollectForDeviceType.DeviceTypeHash.None),
                   this.OidGroupCollects.ToModel(),
                   false));
    }
}
