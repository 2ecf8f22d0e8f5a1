/*
 * Implements IStayAliveTaskInjectorClient by passing its single PostTasks call to a client that
 * the injected factory creates per call.
 */
using PELDARIX.Edge.StayAlive.EventInjector.Client.Definition;
using PELDARIX.Edge.StayAlive.Api.Definition.Models;
using PELDARIX.Edge.Refit.DRClient.RefitInternalGenerated;

namespace PELDARIX.Edge.Refit.DRClient;

/// <summary>A HTTP client for IStayAliveTaskInjectorClient. Uses IClientFactory<IStayAliveTaskInjectorClient> to create client instances.</summary>
public class StayAliveTaskInjectorClientViaFactory : IStayAliveTaskInjectorClient
{
    /// <summary>
    /// Stores the factory only; a null factory is accepted here and causes an exception only when
    /// PostTasks first reads Inner.
    /// </summary>
    public StayAliveTaskInjectorClientViaFactory(Refit.IClientFactory<IStayAliveTaskInjectorClient> clientFactory)
    {
        _ClientFactory = clientFactory;
    }

    private readonly Refit.IClientFactory<PELDARIX.Edge.StayAlive.EventInjector.Client.Definition.IStayAliveTaskInjectorClient> _ClientFactory;

    private PELDARIX.Edge.StayAlive.EventInjector.Client.Definition.IStayAliveTaskInjectorClient Inner => _ClientFactory.Create();

/// <summary>
/// The method is not async, so an exception thrown by Create escapes synchronously from PostTasks
/// instead of arriving through the returned task.
/// </summary>
public System.Threading.Tasks.Task<PELDARIX.Edge.StayAlive.Api.Definition.Models.PostPayloadsResponse> PostTasks(PELDARIX.Edge.StayAlive.Api.Definition.Models.PostPayloadRequest request,System.Threading.CancellationToken ct){ return Inner.PostTasks( request, ct); }
}
