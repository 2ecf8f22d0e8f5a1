/*
 * Implements IConfigClient by forwarding its one call to an IConfigClient obtained from an
 * injected factory, so the factory decides which instance serves each request.
 */
using PELDARIX.Edge.Config.Client.Definition;
using PELDARIX.Edge.Config.Api.Definition;
using PELDARIX.Edge.Refit.DRClient.RefitInternalGenerated;

namespace PELDARIX.Edge.Refit.DRClient;

/// <summary>A HTTP client for IConfigClient. Uses IClientFactory<IConfigClient> to create client instances.</summary>
public class ConfigClientViaFactory : IConfigClient
{
    public ConfigClientViaFactory(Refit.IClientFactory<IConfigClient> clientFactory)
    {
        _ClientFactory = clientFactory;
    }

    private readonly Refit.IClientFactory<PELDARIX.Edge.Config.Client.Definition.IConfigClient> _ClientFactory;

    /// <summary>
    /// Calls Create on every access, so each forwarded request may get its own client instance.
    /// </summary>
    private PELDARIX.Edge.Config.Client.Definition.IConfigClient Inner => _ClientFactory.Create();

public System.Threading.Tasks.Task<PELDARIX.Edge.Config.Api.Definition.GetConfigurationResponse> GetConfiguration(System.Guid dcaID,System.Threading.CancellationToken ct){ return Inner.GetConfiguration( dcaID, ct); }
}
