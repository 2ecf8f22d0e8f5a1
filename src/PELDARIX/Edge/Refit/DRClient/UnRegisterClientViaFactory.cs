/*
 * Implements IUnRegisterClient by forwarding its one Unregsiter request to a client that the
 * injected factory creates at call time.
 */
using PELDARIX.Edge.Unregsiter.Client.Definition;
using PELDARIX.Edge.Api.Unregsiter.Definition.ApiModel;
using PELDARIX.Edge.Refit.DRClient.RefitInternalGenerated;

namespace PELDARIX.Edge.Refit.DRClient;

/// <summary>A HTTP client for IUnRegisterClient. Uses IClientFactory<IUnRegisterClient> to create client instances.</summary>
public class UnRegisterClientViaFactory : IUnRegisterClient
{
    public UnRegisterClientViaFactory(Refit.IClientFactory<IUnRegisterClient> clientFactory)
    {
        _ClientFactory = clientFactory;
    }

    private readonly Refit.IClientFactory<PELDARIX.Edge.Unregsiter.Client.Definition.IUnRegisterClient> _ClientFactory;

    /// <summary>
    /// Calls Create on each access; no field holds the client, so nothing is shared between calls
    /// at this level.
    /// </summary>
    private PELDARIX.Edge.Unregsiter.Client.Definition.IUnRegisterClient Inner => _ClientFactory.Create();

/// <summary>
/// Request and token pass through untouched; the PostUnregisterResponse_ApiModel comes straight
/// from the inner call.
/// </summary>
public System.Threading.Tasks.Task<PELDARIX.Edge.Api.Unregsiter.Definition.ApiModel.PostUnregisterResponse_ApiModel> Unregsiter(PELDARIX.Edge.Api.Unregsiter.Definition.ApiModel.PostUnregsiterRequest_ApiModel request,System.Threading.CancellationToken ct){ return Inner.Unregsiter( request, ct); }
}
