/*
 * Posts a list of OID and value pairs, empty by default rather than null.
 */
using System.Collections.Generic;
using PELDARIX.Edge.Collector.SNMP.ApiModel;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class PostDiscoverSnmpRequest
    {
        public List<OidAndValue_ApiModel> Values { get; set; } = new List<OidAndValue_ApiModel>();
    }
}
