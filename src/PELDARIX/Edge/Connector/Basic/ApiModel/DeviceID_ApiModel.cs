/*
 * Holds a device identifier as an int for the API and casts it to and from DeviceID through
 * Device_Values.
 */
using PELDARIX.Common;
using PELDARIX.ClientStore.Enums;
using System;

namespace PELDARIX.Edge.Connector.Basic.ApiModel
{
    public class DeviceID_ApiModel
    {
        public int Value { get; set; } = -1;

        public DeviceID ToModel()
        {
            return new DeviceID((Device_Values)this.Value);
        }

        public static DeviceID_ApiModel? FromModel(Nullable<DeviceID> value)
        {
            // A Nullable with no value yields null rather than an object holding -1.
            if (!value.HasValue) { return null; }
            return new DeviceID_ApiModel { Value = (int)value.Value.Value };
        }

        public static implicit operator DeviceID_ApiModel(int v)
        {
            return new DeviceID_ApiModel() { Value = v };
        }
    }
}
