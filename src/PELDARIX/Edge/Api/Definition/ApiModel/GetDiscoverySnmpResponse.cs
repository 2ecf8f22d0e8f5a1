/*
 * Two response shapes that each hold a list of discover entries and differ only in the property
 * name.
 */
using System.Collections.Generic;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class GetDiscoverySnmpResponse
    {
        public List<DiscoverSnmp_ApiModel> DiscoverSnmps { get; set; } = new List<DiscoverSnmp_ApiModel>();
    }

    public class GetDiscoveryPingSnmpResponse
    {
        public List<DiscoverSnmp_ApiModel> DiscoverPingSnmps { get; set; } = new List<DiscoverSnmp_ApiModel>();
    }
}
