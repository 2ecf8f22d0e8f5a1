/*
 * Same conversion as the group-to-collect reply, except that the third argument of
 * GroupsToCollectForDeviceType comes from IsWalkRequestForUnknownDeviceType instead of a constant
 * false. The device type hash is still always None, so no hash travels through this model.
 */
using PELDARIX.Edge.Connector.Basic;
using PELDARIX.Edge.Connector.Basic.ApiModel;
using PELDARIX.Edge.Connector.Common.Query;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Query
{
    public class FindOidGroupToCollectResponse_ApiModel
    {
        public GroupCollectCollection_ApiModel OidGroupCollects { get; set; } = new GroupCollectCollection_ApiModel();

        public DeviceType_Values DeviceTypeID { get; set; }

        public bool IsWalkRequestForUnknownDeviceType { get; set; }

        public FindGroupsToCollectResponse ToModel() => new FindGroupsToCollectResponse
        (
            new GroupsToCollectForDeviceType
            (
                new GroupsToCollectForDeviceType.DeviceTypeDetails(this.DeviceTypeID, GroupsToCollectForDeviceType.DeviceTypeHash.None),
                this.OidGroupCollects.ToModel(),
                this.IsWalkRequestForUnknownDeviceType
            )
        );
    }
}
