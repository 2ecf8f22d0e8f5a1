/*
 * Sends a list of device records tagged with one DcaID.
 */
using System.Collections.Generic;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class PutDeviceRequest_ApiModel
    {
        public Dca_Values_ApiModel DcaID { get; set; } = default!;
        public List<Device_ApiModel> Devices { get; set; } = new List<Device_ApiModel>();
    }
}
