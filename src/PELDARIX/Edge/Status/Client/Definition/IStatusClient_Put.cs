/*
 * Refit contract sending an edge request by PUT to /EdgeRequest and returning its typed response.
 */
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace PELDARIX.Edge.Status.Client.Definition
{
    using PELDARIX.Edge.Status.Api.Definition.ApiModel;

    public interface IStatusClient_Put
    {
        [Put("/EdgeRequest")]
        Task<PutEdgeRequest_Response_ApiModel> PutEdgeRequest(PutEdgeRequest_Request_ApiModel request, CancellationToken ct);
    }
}
