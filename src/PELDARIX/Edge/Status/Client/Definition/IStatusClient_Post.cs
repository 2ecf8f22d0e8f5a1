/*
 * Refit contract posting a batch-status request to /Status and returning the service's typed
 * response.
 */
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace PELDARIX.Edge.Status.Client.Definition
{
    using PELDARIX.Edge.Status.Api.Definition.ApiModel;

    public interface IStatusClient_Post
    {
        [Post("/Status")]
        Task<PostStatusResponse_ApiModel> PostBatchStatuses(PostStatusRequest_ApiModel request, CancellationToken ct);
    }
}
