/*
 * API form of the groups to collect for one device type; ToModel builds
 * GroupsToCollectForDeviceType from the converted group collects, the device type and NeedWalk,
 * always with DeviceTypeHash.None.
 */
using PELDARIX.Edge.Connector.Basic;
using PELDARIX.Edge.Connector.Common.Query;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Query
{
    public class GroupsToCollectForDeviceType_ApiModel
    {
        public GroupCollectCollection_ApiModel GroupCollects { get; set; }
                = new GroupCollectCollection_ApiModel();
        public DeviceType_Values DeviceTypeID { get; set; }

        /// <summary>
        /// new bool() is false, so no walk is requested unless the payload sets it.
        /// </summary>
        public bool NeedWalk { get; set; } = new bool();

        public GroupsToCollectForDeviceType ToModel() => new GroupsToCollectForDeviceType
        (
             new GroupsToCollectForDeviceType.DeviceTypeDetails(this.DeviceTypeID, GroupsToCollectForDeviceType.DeviceTypeHash.None),
             this.GroupCollects.ToModel(),
             this.NeedWalk
        );
    }
}
