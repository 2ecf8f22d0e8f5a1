/*
 * Wraps one device type with an expiry time and an optional second expiry for its discover OIDs.
 */
using System;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class GetDeviceTypeResponse_ApiModel
    {
        public DateTime Expire { get; set; }
        public DateTime? DiscoverOidExpire { get; set; }
        public DeviceType_ApiModel DeviceType { get; set; } = new DeviceType_ApiModel();
    }
}
