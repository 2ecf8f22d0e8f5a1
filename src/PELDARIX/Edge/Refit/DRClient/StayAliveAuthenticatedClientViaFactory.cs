/*
 * Implements IStayAliveAuthenticatedClient with one task-fetching call, delegated to a client that
 * the injected factory creates each time the call is made.
 */
using PELDARIX.Edge.StayAlive.Client.Definition;
using PELDARIX.Edge.StayAlive.Api.Definition.Models;
using PELDARIX.Edge.Refit.DRClient.RefitInternalGenerated;

namespace PELDARIX.Edge.Refit.DRClient;

/// <summary>A HTTP client for IStayAliveAuthenticatedClient. Uses IClientFactory<IStayAliveAuthenticatedClient> to create client instances.</summary>
public class StayAliveAuthenticatedClientViaFactory : IStayAliveAuthenticatedClient
{
    public StayAliveAuthenticatedClientViaFactory(Refit.IClientFactory<IStayAliveAuthenticatedClient> clientFactory)
    {
        _ClientFactory = clientFactory;
    }

    private readonly Refit.IClientFactory<PELDARIX.Edge.StayAlive.Client.Definition.IStayAliveAuthenticatedClient> _ClientFactory;

    /// <summary>
    /// No instance is cached here, so two GetTasks calls make two Create calls.
    /// </summary>
    private PELDARIX.Edge.StayAlive.Client.Definition.IStayAliveAuthenticatedClient Inner => _ClientFactory.Create();

/// <summary>
/// Only the instance Guid and token are passed on; the inner result comes back unchanged.
/// </summary>
public System.Threading.Tasks.Task<PELDARIX.Edge.StayAlive.Api.Definition.Models.TaskResult> GetTasks(System.Guid dcaInstanceID,System.Threading.CancellationToken ct){ return Inner.GetTasks( dcaInstanceID, ct); }
}
