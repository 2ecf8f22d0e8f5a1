/*
 * Implements IUpdateApiClient by forwarding five calls to a client that the injected factory
 * creates on each call: version lookups, a download and a release info query. Every method except
 * GetReleaseInfo takes a cancellation token and passes it on; GetReleaseInfo takes no arguments at
 * all.
 */
using PELDARIX.Edge.Update.Client.Definitions;
using PELDARIX.Edge.Update.Api.Definition;
using PELDARIX.Common.Enums;
using PELDARIX.Common;
using PELDARIX.Edge.Refit.DRClient.RefitInternalGenerated;

namespace PELDARIX.Edge.Refit.DRClient;

/// <summary>A HTTP client for IUpdateApiClient. Uses IClientFactory<IUpdateApiClient> to create client instances.</summary>
public class UpdateApiClientViaFactory : IUpdateApiClient
{
    public UpdateApiClientViaFactory(Refit.IClientFactory<IUpdateApiClient> clientFactory)
    {
        _ClientFactory = clientFactory;
    }

    private readonly Refit.IClientFactory<PELDARIX.Edge.Update.Client.Definitions.IUpdateApiClient> _ClientFactory;

    /// <summary>
    /// Like the other wrappers, asks the factory for a new client on every access.
    /// </summary>
    private PELDARIX.Edge.Update.Client.Definitions.IUpdateApiClient Inner => _ClientFactory.Create();

public System.Threading.Tasks.Task<PELDARIX.Edge.Update.Api.Definition.GetLatestVersionDetailsResponse> GetLatestVersionV1_1(System.Guid dcaInstanceID,string BuildRID,PELDARIX.Common.Enums.ProductType_Values productType_Value,int major,int minor,int build,int revision,PELDARIX.OEM.OEMEnum oemID,System.Threading.CancellationToken ct){ return Inner.GetLatestVersionV1_1( dcaInstanceID, BuildRID, productType_Value, major, minor, build, revision, oemID, ct); }
/// <summary>
/// The dcaGuid and downloadGuid parameters map positionally to the inner Download; the returned
/// HttpContent is not read or disposed by this wrapper.
/// </summary>
public System.Threading.Tasks.Task<System.Net.Http.HttpContent> Download(System.Guid dcaGuid,System.Guid downloadGuid,System.Threading.CancellationToken ct){ return Inner.Download( dcaGuid, downloadGuid, ct); }
/// <summary>
/// Cannot be cancelled from here, since no token is accepted.
/// </summary>
public System.Threading.Tasks.Task<WELTERIX.Tools.ReleaseInfo.Definition.ReleaseInfoModel> GetReleaseInfo(){ return Inner.GetReleaseInfo(); }
public System.Threading.Tasks.Task<PELDARIX.Edge.Update.Api.Definition.GetClientLatestVersionsResponse> GetClientLatestVersions(System.Guid dcaInstanceID,string BuildRID,PELDARIX.OEM.OEMEnum oemID,System.Threading.CancellationToken ct){ return Inner.GetClientLatestVersions( dcaInstanceID, BuildRID, oemID, ct); }
/// <summary>
/// Sends no instance identifier, only the OEM value and the token.
/// </summary>
public System.Threading.Tasks.Task<PELDARIX.Edge.Update.Api.Definition.GetAllLatestVersionsResponse> GetAllLatestVersions(PELDARIX.OEM.OEMEnum oemID,System.Threading.CancellationToken ct){ return Inner.GetAllLatestVersions( oemID, ct); }
}
