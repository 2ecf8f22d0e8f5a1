/*
 * Returns a list of device types, which is empty by default rather than null.
 */
using System.Collections.Generic;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class GetDeviceTypesResponse_ApiModel
    {
        public List<DeviceType_ApiModel> DeviceTypes { get; set; } = new List<DeviceType_ApiModel>();
    }
}
