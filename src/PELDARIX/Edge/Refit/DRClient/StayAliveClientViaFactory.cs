/*
 * Implements both Poll overloads of IStayAliveClient by forwarding them to a client made by the
 * injected factory on every call.
 */
using PELDARIX.Edge.StayAlive.Client.Definition;
using PELDARIX.Edge.StayAlive.Api.Definition.Models;
using PELDARIX.Edge.Refit.DRClient.RefitInternalGenerated;

namespace PELDARIX.Edge.Refit.DRClient;

/// <summary>A HTTP client for IStayAliveClient. Uses IClientFactory<IStayAliveClient> to create client instances.</summary>
public class StayAliveClientViaFactory : IStayAliveClient
{
    public StayAliveClientViaFactory(Refit.IClientFactory<IStayAliveClient> clientFactory)
    {
        _ClientFactory = clientFactory;
    }

    private readonly Refit.IClientFactory<PELDARIX.Edge.StayAlive.Client.Definition.IStayAliveClient> _ClientFactory;

    private PELDARIX.Edge.StayAlive.Client.Definition.IStayAliveClient Inner => _ClientFactory.Create();

/// <summary>
/// Overload keyed by the instance Guid alone.
/// </summary>
public System.Threading.Tasks.Task<PELDARIX.Edge.StayAlive.Api.Definition.Models.PollResult> Poll(System.Guid dcaInstanceID,System.Threading.CancellationToken ct){ return Inner.Poll( dcaInstanceID, ct); }
/// <summary>
/// Overload that adds a database ID; C# picks it when an int is passed between the Guid and the
/// token, and it forwards to the matching inner overload.
/// </summary>
public System.Threading.Tasks.Task<PELDARIX.Edge.StayAlive.Api.Definition.Models.PollResult> Poll(System.Guid dcaInstanceID,int databaseID,System.Threading.CancellationToken ct){ return Inner.Poll( dcaInstanceID, databaseID, ct); }
}
