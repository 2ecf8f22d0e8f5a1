/*
 * Sends a list of DeviceWalk_ApiModel records tagged with one DcaID.
 */
using System.Collections.Generic;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class PutDeviceWalkRequest
    {
        public Dca_Values_ApiModel DcaID { get; set; } = default!;
        public List<DeviceWalk_ApiModel> Devices { get; set; } = new List<DeviceWalk_ApiModel>();
    }
}
