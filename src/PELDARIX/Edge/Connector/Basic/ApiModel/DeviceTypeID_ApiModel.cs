/*
 * Holds a device type identifier as an int for the API and casts it to and from DeviceTypeID
 * through DeviceType_Values.
 */
using PELDARIX.Common;
using PELDARIX.BaseStore.Enums;
using System;

namespace PELDARIX.Edge.Connector.Basic.ApiModel
{
    public class DeviceTypeID_ApiModel
    {
        public int Value { get; set; } = -1;

        public DeviceTypeID ToModel()
        {
            return new DeviceTypeID((DeviceType_Values)this.Value);
        }

        public static DeviceTypeID_ApiModel? FromModel(Nullable<DeviceTypeID> model)
        {
            if (!model.HasValue) { return null; }
            return new DeviceTypeID_ApiModel { Value = (int)model.Value.Value };
        }
        
        /// <summary>
        /// Lets a plain int, such as 3, be assigned where this model is expected, producing Value
        /// 3.
        /// </summary>
        public static implicit operator DeviceTypeID_ApiModel(int v)
        {
            return new DeviceTypeID_ApiModel() { Value = v };
        }
    }
}
