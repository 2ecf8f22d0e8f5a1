/*
 * Implements IRangesClient by delegating each of its five calls to a client obtained from the
 * injected factory at call time. Four calls take the same instance, account and database
 * identifiers and pass them in that order; CreateDefaultRangeIpv4 takes a single request object
 * instead. Each versioned pair, such as GetExistingEndpoints and GetExistingEndpoints_V2, forwards
 * to two separate inner members with their own response types.
 */
using PELDARIX.Edge.Ranges.Client.Definition;
using PELDARIX.Edge.Api.Definition.ApiModel;
using PELDARIX.Common;
using PELDARIX.Edge.Refit.DRClient.RefitInternalGenerated;

namespace PELDARIX.Edge.Refit.DRClient;

/// <summary>A HTTP client for IRangesClient. Uses IClientFactory<IRangesClient> to create client instances.</summary>
public class RangesClientViaFactory : IRangesClient
{
    public RangesClientViaFactory(Refit.IClientFactory<IRangesClient> clientFactory)
    {
        _ClientFactory = clientFactory;
    }

    private readonly Refit.IClientFactory<PELDARIX.Edge.Ranges.Client.Definition.IRangesClient> _ClientFactory;

    /// <summary>
    /// No client is cached, so each of the five calls asks the factory for a new one.
    /// </summary>
    private PELDARIX.Edge.Ranges.Client.Definition.IRangesClient Inner => _ClientFactory.Create();

public System.Threading.Tasks.Task<PELDARIX.Edge.Api.Definition.ApiModel.GetRangesResponse_ApiModel> GetRanges(PELDARIX.Edge.Connector.Basic.DcaInstanceID dcaInstanceID,PELDARIX.Edge.Connector.Basic.Account_Values accountID,PELDARIX.Edge.Connector.Basic.Database_Values databaseID,System.Threading.CancellationToken ct){ return Inner.GetRanges( dcaInstanceID, accountID, databaseID, ct); }
/// <summary>
/// Returns GetRangesResponse2_ApiModel, the same type CreateDefaultRangeIpv4 returns, while
/// GetRanges returns the older GetRangesResponse_ApiModel.
/// </summary>
public System.Threading.Tasks.Task<PELDARIX.Edge.Api.Definition.ApiModel.GetRangesResponse2_ApiModel> GetRangesV2(PELDARIX.Edge.Connector.Basic.DcaInstanceID dcaInstanceID,PELDARIX.Edge.Connector.Basic.Account_Values accountID,PELDARIX.Edge.Connector.Basic.Database_Values databaseID,System.Threading.CancellationToken ct){ return Inner.GetRangesV2( dcaInstanceID, accountID, databaseID, ct); }
/// <summary>
/// Forwards the request and returns the inner client's range response; no local state is updated.
/// </summary>
public System.Threading.Tasks.Task<PELDARIX.Edge.Api.Definition.ApiModel.GetRangesResponse2_ApiModel> CreateDefaultRangeIpv4(PELDARIX.Edge.Api.Definition.ApiModel.PostCreateDefaultRangeIpv4Request_ApiModel request,System.Threading.CancellationToken ct){ return Inner.CreateDefaultRangeIpv4( request, ct); }
public System.Threading.Tasks.Task<PELDARIX.Edge.Api.Definition.ApiModel.GetExistingEndpointsResponse_ApiModel> GetExistingEndpoints(PELDARIX.Edge.Connector.Basic.DcaInstanceID dcaInstanceID,PELDARIX.Edge.Connector.Basic.Account_Values accountID,PELDARIX.Edge.Connector.Basic.Database_Values databaseID,System.Threading.CancellationToken ct){ return Inner.GetExistingEndpoints( dcaInstanceID, accountID, databaseID, ct); }
/// <summary>
/// The V2 variant forwards to its own inner member and yields
/// GetExistingEndpointsResponseV2_ApiModel rather than the unversioned response type.
/// </summary>
public System.Threading.Tasks.Task<PELDARIX.Edge.Api.Definition.ApiModel.GetExistingEndpointsResponseV2_ApiModel> GetExistingEndpoints_V2(PELDARIX.Edge.Connector.Basic.DcaInstanceID dcaInstanceID,PELDARIX.Edge.Connector.Basic.Account_Values accountID,PELDARIX.Edge.Connector.Basic.Database_Values databaseID,System.Threading.CancellationToken ct){ return Inner.GetExistingEndpoints_V2( dcaInstanceID, accountID, databaseID, ct); }
}
