/*
 * Implements IStatusClient and IStatusClient_Put by forwarding both members to an IStatusClient
 * that the injected factory creates on each call.
 */
using PELDARIX.Edge.Status.Client.Definition;
using PELDARIX.Edge.Status.Api.Definition.ApiModel;
using PELDARIX.Edge.Refit.DRClient.RefitInternalGenerated;

namespace PELDARIX.Edge.Refit.DRClient;

/// <summary>A HTTP client for IStatusClient. Uses IClientFactory<IStatusClient> to create client instances.</summary>
public class StatusClientViaFactory : IStatusClient, IStatusClient_Put
{
    public StatusClientViaFactory(Refit.IClientFactory<IStatusClient> clientFactory)
    {
        _ClientFactory = clientFactory;
    }

    private readonly Refit.IClientFactory<PELDARIX.Edge.Status.Client.Definition.IStatusClient> _ClientFactory;

    private PELDARIX.Edge.Status.Client.Definition.IStatusClient Inner => _ClientFactory.Create();

/// <summary>
/// Takes no arguments; the returned task is the inner client's own.
/// </summary>
public System.Threading.Tasks.Task Dummy(){ return Inner.Dummy(); }
/// <summary>
/// Forwards the request and token unchanged; cancellation and errors surface through the returned
/// task.
/// </summary>
public System.Threading.Tasks.Task<PELDARIX.Edge.Status.Api.Definition.ApiModel.PutEdgeRequest_Response_ApiModel> PutEdgeRequest(PELDARIX.Edge.Status.Api.Definition.ApiModel.PutEdgeRequest_Request_ApiModel request,System.Threading.CancellationToken ct){ return Inner.PutEdgeRequest( request, ct); }
}
