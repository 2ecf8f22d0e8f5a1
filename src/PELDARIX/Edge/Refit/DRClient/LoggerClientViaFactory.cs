/*
 * Implements ILoggerClient with one method that sends a log request through a client freshly
 * obtained from the injected factory on each call.
 */
using PELDARIX.Edge.Logger.Client.Definition;
using PELDARIX.Edge.Api.Logger.Definition.ApiModel;
using PELDARIX.Edge.Refit.DRClient.RefitInternalGenerated;

namespace PELDARIX.Edge.Refit.DRClient;

/// <summary>A HTTP client for ILoggerClient. Uses IClientFactory<ILoggerClient> to create client instances.</summary>
public class LoggerClientViaFactory : ILoggerClient
{
    public LoggerClientViaFactory(Refit.IClientFactory<ILoggerClient> clientFactory)
    {
        _ClientFactory = clientFactory;
    }

    private readonly Refit.IClientFactory<PELDARIX.Edge.Logger.Client.Definition.ILoggerClient> _ClientFactory;

    private PELDARIX.Edge.Logger.Client.Definition.ILoggerClient Inner => _ClientFactory.Create();

/// <summary>
/// The request is passed on without copying or validation; a null request reaches the inner client
/// unchanged.
/// </summary>
public System.Threading.Tasks.Task<PELDARIX.Edge.Api.Logger.Definition.ApiModel.PutDcaLogResponse> PutLogs(PELDARIX.Edge.Api.Logger.Definition.ApiModel.PutDcaLogRequest request,System.Threading.CancellationToken ct){ return Inner.PutLogs( request, ct); }
}
