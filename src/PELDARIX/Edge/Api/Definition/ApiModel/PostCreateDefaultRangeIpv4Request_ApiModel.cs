/*
 * Sends DcaIdentifiers together with one IPv4 address as text for creating a default range.
 */
using PELDARIX.Edge.Connector.Basic.ApiModel;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class PostCreateDefaultRangeIpv4Request_ApiModel
    {
        public DcaIdentifiers_ApiModel DcaIdentifiers { get; set; } = new DcaIdentifiers_ApiModel();
        public string Ipv4 { get; set; } = string.Empty;
    }
}
