/*
 * Third wire form of the groups to collect for one device type. It adds nested models for the
 * device type details and their hash string, so the hash survives both ToModel and FromModel.
 * Group collects still go through GroupCollect_ApiModel_V2, and NeedWalk is copied as is.
 */
using System.Collections.Generic;
using PELDARIX.Edge.Collector;
using PELDARIX.Edge.Connector.Common.Query;
using WELTERIX.Tools.Collections;
using Newtonsoft.Json;
using PELDARIX.Edge.Collector.SNMP;
using PELDARIX.Edge.Connector.Basic;
using System.Linq;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Query
{
    public class GroupsToCollectForDeviceType_ApiModel_V3
    {

        /// <summary>
        /// Wraps the hash as a single string. The default empty string is passed to DeviceTypeHash
        /// unchanged when ToModel runs.
        /// </summary>
        public class DeviceTypeHash_ApiModel
        {
            public string Value { get; set; } = string.Empty;

            public GroupsToCollectForDeviceType.DeviceTypeHash ToModel()
            {
                return new GroupsToCollectForDeviceType.DeviceTypeHash(this.Value);
            }

            public static DeviceTypeHash_ApiModel FromModel(GroupsToCollectForDeviceType.DeviceTypeHash value)
            {
                return new DeviceTypeHash_ApiModel() { Value = value.Value };
            }
        }

        /// <summary>
        /// Pairs the device type ID with its hash model. The hash defaults to an empty instance, so
        /// ToModel has an object to convert when the field is omitted.
        /// </summary>
        public class DeviceTypeDetails_ApiModel
        {
            public DeviceType_Values DeviceTypeID { get; set; }

            public DeviceTypeHash_ApiModel DeviceTypeHash { get; set; } = new DeviceTypeHash_ApiModel();

            public GroupsToCollectForDeviceType.DeviceTypeDetails ToModel()
            {
                return new GroupsToCollectForDeviceType.DeviceTypeDetails(
                    this.DeviceTypeID,
                    this.DeviceTypeHash.ToModel());
            }

            public static DeviceTypeDetails_ApiModel FromModel(GroupsToCollectForDeviceType.DeviceTypeDetails value)
            {
                return
                    new DeviceTypeDetails_ApiModel()
                    {
                        DeviceTypeID = value.DeviceTypeID,
                        DeviceTypeHash = DeviceTypeHash_ApiModel.FromModel(value.DeviceTypeHash)
                    };
            }
        }

        public DeviceTypeDetails_ApiModel DeviceType { get; set; } = new DeviceTypeDetails_ApiModel();

        /// <summary>
        /// Private list overload of ToModel. Select on a null GroupCollects throws
        /// ArgumentNullException.
        /// </summary>
        private IHashSetCollection<IGroupCollect> ToModel(List<GroupCollect_ApiModel_V2> value)
        {
            return new HashSetCollection<IGroupCollect>(value.Select(p => p.ToModel()));
        }

        public List<GroupCollect_ApiModel_V2> GroupCollects { get; set; } = new List<GroupCollect_ApiModel_V2>();

        public bool NeedWalk { get; set; }

        public GroupsToCollectForDeviceType ToModel()
        {
            // DeviceType is converted before the groups. A DeviceType explicitly set to null
            // causes a NullReferenceException here.
            return new GroupsToCollectForDeviceType(
                this.DeviceType.ToModel(),
                groupCollects: this.ToModel(this.GroupCollects),
                NeedWalk: this.NeedWalk);
        }

        public static GroupsToCollectForDeviceType_ApiModel_V3 FromModel(GroupsToCollectForDeviceType value)
        {
            // ToList copies the model's groups at call time, so later changes to the model's
            // collection do not reach this object.
            return new GroupsToCollectForDeviceType_ApiModel_V3()
            {
                DeviceType = GroupsToCollectForDeviceType_ApiModel_V3.DeviceTypeDetails_ApiModel.FromModel(value.DeviceType),
                NeedWalk = value.NeedWalk,
                GroupCollects = value.GroupCollects.Select(p => GroupCollect_ApiModel_V2.FromModel(p)).ToList()
            };
        }
    }
}
