/*
 * Second wire form of the groups to collect for one device type: the device type ID, its group
 * collects and a walk flag. ToModel and FromModel convert to and from
 * GroupsToCollectForDeviceType, mapping each group through GroupCollect_ApiModel_V2.
 */
using PELDARIX.Edge.Collector;
using PELDARIX.Edge.Connector.Basic;
using System.Collections.Generic;
using System.Linq;
using PELDARIX.Edge.Connector.Common.Query;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Query
{
    public class GroupsToCollectForDeviceType_ApiModel_V2
    {
        public DeviceType_Values DeviceTypeID { get; set; }

        /// <summary>
        /// Private overload of ToModel that takes the group list. A null list throws
        /// ArgumentNullException from Select.
        /// </summary>
        private IHashSetCollection<IGroupCollect> ToModel(List<GroupCollect_ApiModel_V2> value)
        {
            return new HashSetCollection<IGroupCollect>(value.Select(p => p.ToModel()));
        }

        public List<GroupCollect_ApiModel_V2> GroupCollects { get; set; } = new List<GroupCollect_ApiModel_V2>();

        public bool NeedWalk { get; set; }

        public GroupsToCollectForDeviceType ToModel()
        {
            // There is no hash field, so ToModel always uses DeviceTypeHash.None, and FromModel
            // drops any hash the model held.
            return new GroupsToCollectForDeviceType(
                new GroupsToCollectForDeviceType.DeviceTypeDetails(
                    DeviceTypeID: this.DeviceTypeID,
                    DeviceTypeHash: GroupsToCollectForDeviceType.DeviceTypeHash.None
                    ),
                groupCollects: this.ToModel(this.GroupCollects),
                NeedWalk: this.NeedWalk);
        }

        public static GroupsToCollectForDeviceType_ApiModel_V2 FromModel(GroupsToCollectForDeviceType value)
        {
            return new GroupsToCollectForDeviceType_ApiModel_V2()
            {
                DeviceTypeID = value.DeviceType.DeviceTypeID,
                NeedWalk = value.NeedWalk,
                GroupCollects = value.GroupCollects.Select(p => GroupCollect_ApiModel_V2.FromModel(p)).ToList()
            };
        }
    }
}
