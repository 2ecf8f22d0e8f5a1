/*
 * Implements IFirmwareClient by delegating a firmware detail lookup and a download to a client
 * that the injected factory creates on each call.
 */
using PELDARIX.EdgeWriter.Firmware.Client.Definition;
using PELDARIX.EdgeWriter.Firmware.Api.Definition;
using PELDARIX.Edge.Refit.DRClient.RefitInternalGenerated;

namespace PELDARIX.Edge.Refit.DRClient;

/// <summary>A HTTP client for IFirmwareClient. Uses IClientFactory<IFirmwareClient> to create client instances.</summary>
public class FirmwareClientViaFactory : IFirmwareClient
{
    public FirmwareClientViaFactory(Refit.IClientFactory<IFirmwareClient> clientFactory)
    {
        _ClientFactory = clientFactory;
    }

    private readonly Refit.IClientFactory<PELDARIX.EdgeWriter.Firmware.Client.Definition.IFirmwareClient> _ClientFactory;

    private PELDARIX.EdgeWriter.Firmware.Client.Definition.IFirmwareClient Inner => _ClientFactory.Create();

/// <summary>
/// Parameter order is database before account, the reverse of the account-then-database order used
/// by the other clients here, so callers must pass them in this order.
/// </summary>
public System.Threading.Tasks.Task<PELDARIX.EdgeWriter.Firmware.Api.Definition.GetFirmwareDetailResponse> GetFirmware(System.Guid dcaInstanceId,int databaseId,int accountId,System.Guid firmwareDefId,System.Threading.CancellationToken ct){ return Inner.GetFirmware( dcaInstanceId, databaseId, accountId, firmwareDefId, ct); }
/// <summary>
/// This wrapper neither reads nor disposes the returned HttpContent; that is left to the caller.
/// </summary>
public System.Threading.Tasks.Task<System.Net.Http.HttpContent> Download(System.Guid dcaInstanceId,System.Guid downloadId,System.Threading.CancellationToken ct){ return Inner.Download( dcaInstanceId, downloadId, ct); }
}
