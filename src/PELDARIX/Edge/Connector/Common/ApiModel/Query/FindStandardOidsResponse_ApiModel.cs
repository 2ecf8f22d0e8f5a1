/*
 * Carries the standard OIDs, one ping OID plus the discover and identify OID collections, between
 * the API form and FindStandardOidsResponse in both directions. Each side converts its three parts
 * through Oid_ApiModel and OidCollection_ApiModel. The request type is an empty class, so the
 * request has no parameters.
 */
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using PELDARIX.Edge.Common;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Query
{
    public class FindStandardOidsRequest_ApiModel
    {
    }
}

namespace PELDARIX.Edge.Connector.Common.ApiModel.Query
{
    public class FindStandardOidsResponse_ApiModel
    {
        public Oid_ApiModel PingOid { get; set; } = new Oid_ApiModel();


        public OidCollection_ApiModel DiscoverOids { get; set; } = new OidCollection_ApiModel();


        public OidCollection_ApiModel IdentifyOids { get; set; } = new OidCollection_ApiModel();


        public FindStandardOidsResponse ToModel() => new FindStandardOidsResponse(
            this.PingOid.ToModel(),
            this.DiscoverOids.ToModel(),
            this.IdentifyOids.ToModel()
            );

        public static FindStandardOidsResponse_ApiModel FromModel(FindStandardOidsResponse value) => new FindStandardOidsResponse_ApiModel
        {
            PingOid = Oid_ApiModel.FromModel(value.PingOid),
            DiscoverOids = OidCollection_ApiModel.FromModel(value.DiscoverOids),
            IdentifyOids = OidCollection_ApiModel.FromModel(value.IdentifyOids)
        };


        /// <summary>
        /// Shows only the ping OID value and the sizes of the two collections, e.g. "PingOid: x
        /// DiscoverOids: 3 IdentityOids: 2"; the individual OIDs are not listed.
        /// </summary>
        public override string ToString() => $"PingOid: {this.PingOid.Value} DiscoverOids: {this.DiscoverOids.Oids.Count} IdentityOids: {this.IdentifyOids.Oids.Count}";
    }
}
