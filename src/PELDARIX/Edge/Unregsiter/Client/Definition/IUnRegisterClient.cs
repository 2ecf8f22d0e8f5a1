/*
 * Refit client contract for the unregister endpoint; Refit builds the implementation, which sends
 * a request model and returns the deserialized response.
 */
using PELDARIX.Edge.Api.Unregsiter.Definition.ApiModel;
using System.Threading.Tasks;
using System.Threading;
using Refit;
namespace PELDARIX.Edge.Unregsiter.Client.Definition
{
    public interface IUnRegisterClient
    {
        /// <summary>
        /// Refit sends the request as the POST body to /Unregister; the token can cancel the
        /// pending call.
        /// </summary>
        [Post("/Unregister")]
        System.Threading.Tasks.Task<PELDARIX.Edge.Api.Unregsiter.Definition.ApiModel.PostUnregisterResponse_ApiModel> Unregsiter(PELDARIX.Edge.Api.Unregsiter.Definition.ApiModel.PostUnregsiterRequest_ApiModel request, global::System.Threading.CancellationToken ct);
    }
}
