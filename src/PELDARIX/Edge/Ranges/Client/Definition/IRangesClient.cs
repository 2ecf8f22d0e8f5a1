/*
 * Declares a Refit HTTP client for range and existing-endpoint lookups. Refit builds the
 * implementation at runtime, fills each route placeholder from the parameter with the same name,
 * and deserializes the response body into the returned model.
 */
using PELDARIX.Edge.Api.Definition.ApiModel;
using PELDARIX.Edge.Connector.Basic;
using Refit;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Ranges.Client.Definition
{
    public interface IRangesClient
    {
        /// <summary>
        /// This route has no version query. The same route with api-version=2.0 added returns a
        /// different response model.
        /// </summary>
        [Get("/Ranges/{dcaInstanceID}/{accountID}/{databaseID}")]
        public Task<GetRangesResponse_ApiModel> GetRanges(DcaInstanceID dcaInstanceID, Account_Values accountID, Database_Values databaseID, CancellationToken ct);

        [Get("/Ranges/{dcaInstanceID}/{accountID}/{databaseID}?api-version=2.0")]
        public Task<GetRangesResponse2_ApiModel> GetRangesV2(DcaInstanceID dcaInstanceID, Account_Values accountID, Database_Values databaseID, CancellationToken ct);

        /// <summary>
        /// With no route placeholder, Refit sends the request object as the serialized POST body.
        /// The response uses the same model as GetRangesV2.
        /// </summary>
        [Post("/Ranges?api-version=2.0")]
        public Task<GetRangesResponse2_ApiModel> CreateDefaultRangeIpv4(PostCreateDefaultRangeIpv4Request_ApiModel request, CancellationToken ct);

        [Get("/ExistingEndpoints/{dcaInstanceID}/{accountID}/{databaseID}")]
        public Task<GetExistingEndpointsResponse_ApiModel> GetExistingEndpoints(DcaInstanceID dcaInstanceID, Account_Values accountID, Database_Values databaseID, CancellationToken ct);

        [Get("/ExistingEndpoints/{dcaInstanceID}/{accountID}/{databaseID}?api-version=2.0")]
        public Task<GetExistingEndpointsResponseV2_ApiModel> GetExistingEndpoints_V2(DcaInstanceID dcaInstanceID, Account_Values accountID, Database_Values databaseID, CancellationToken ct);
    }
}
