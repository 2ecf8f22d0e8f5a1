/*
 * Implements IDRClient and four narrower client interfaces by forwarding every call to an
 * IDRClient built by the injected factory. Each method hands its arguments and cancellation token
 * through unchanged and returns the inner task without awaiting it, so results, faults and
 * cancellation come straight from the inner client. All five interfaces are served by the one
 * inner IDRClient, which exposes every forwarded member.
 */
using PELDARIX.Edge.Client.Definitions.Interfaces;
using PELDARIX.Edge.Api.Definition.ApiModel;
using PELDARIX.Common;
using PELDARIX.Edge.Connector.Common.ApiModel.Notification;
using PELDARIX.Edge.Connector.Common.ApiModel.Query;
using PELDARIX.Edge.Connector.Common.ApiModel.Result;
using PELDARIX.Edge.EventNotification.Client.Definition;
using PELDARIX.Edge.Refit.DRClient.RefitInternalGenerated;

namespace PELDARIX.Edge.Refit.DRClient;

/// <summary>A HTTP client for IDRClient. Uses IClientFactory<IDRClient> to create client instances.</summary>
public class DRClientViaFactory : IDRClient, IDRClientV1, IDRClient_BatchNotification, IDRClient_GroupsToCollect, IDRClient_WalkNotification
{
    /// <summary>
    /// Only the factory is kept; no client is created until a method is called.
    /// </summary>
    public DRClientViaFactory(Refit.IClientFactory<IDRClient> clientFactory)
    {
        _ClientFactory = clientFactory;
    }

    private readonly Refit.IClientFactory<PELDARIX.Edge.Client.Definitions.Interfaces.IDRClient> _ClientFactory;

    /// <summary>
    /// Evaluated anew on each use, so every forwarded call triggers its own Create call on the
    /// factory.
    /// </summary>
    private PELDARIX.Edge.Client.Definitions.Interfaces.IDRClient Inner => _ClientFactory.Create();

/// <summary>
/// Takes no arguments; the returned Task is the inner client's own and completes when it does.
/// </summary>
public System.Threading.Tasks.Task Dummy(){ return Inner.Dummy(); }
/// <summary>
/// Passes the instance, account and database identifiers to the inner client in the same order they
/// arrive.
/// </summary>
public System.Threading.Tasks.Task<PELDARIX.Edge.Api.Definition.ApiModel.GetStandardOidsResponse_ApiModel> GetStandardOids(PELDARIX.Edge.Connector.Basic.DcaInstanceID dcaInstanceID,PELDARIX.Edge.Connector.Basic.Account_Values accountID,PELDARIX.Edge.Connector.Basic.Database_Values databaseID,System.Threading.CancellationToken ct){ return Inner.GetStandardOids( dcaInstanceID, accountID, databaseID, ct); }
public System.Threading.Tasks.Task<PELDARIX.Edge.Connector.Common.ApiModel.Notification.PostBatchNotificationResponse_ApiModel> PostBatchNotification(PELDARIX.Edge.Connector.Common.ApiModel.Notification.PostBatchNotificationRequest_ApiModel request,System.Threading.CancellationToken ct){ return Inner.PostBatchNotification( request, ct); }
public System.Threading.Tasks.Task<PELDARIX.Edge.Connector.Common.ApiModel.Query.GroupsToCollectForDeviceType_ApiModel_V2> PostGroupsToCollect(PELDARIX.Edge.Connector.Common.ApiModel.Result.DeviceTypeCollectedResult_ApiModel request,System.Threading.CancellationToken ct){ return Inner.PostGroupsToCollect( request, ct); }
public System.Threading.Tasks.Task<PELDARIX.Edge.Connector.Common.ApiModel.Query.GroupsToCollectForDeviceType_ApiModel_V2> PostGroupsToCollect_V2(PELDARIX.Edge.Connector.Common.ApiModel.Result.DeviceTypeCollectedResultV2_ApiModel request,System.Threading.CancellationToken ct){ return Inner.PostGroupsToCollect_V2( request, ct); }
public System.Threading.Tasks.Task<PELDARIX.Edge.Connector.Common.ApiModel.Notification.PostWalkNotificationResponse_ApiModel> PostWalkNotification(PELDARIX.Edge.Connector.Common.ApiModel.Notification.PostWalkNotificationRequest_ApiModel request,System.Threading.CancellationToken ct){ return Inner.PostWalkNotification( request, ct); }
public System.Threading.Tasks.Task<PELDARIX.Edge.Api.Definition.ApiModel.PutDcaInfoResponse_ApiModel> PutDcaInfo(PELDARIX.Edge.Api.Definition.ApiModel.PutDcaInfoRequest_ApiModel putDcaInfoRequest,System.Threading.CancellationToken ct){ return Inner.PutDcaInfo( putDcaInfoRequest, ct); }
/// <summary>
/// Unlike GetStandardOids, the identifiers here are a raw Guid and two ints rather than wrapper
/// types; they are forwarded as given, along with the request.
/// </summary>
public System.Threading.Tasks.Task<PELDARIX.Edge.EventNotification.Client.Definition.PutEventNotificationResponse_Client_ApiModel> PutEventNotification(System.Guid dcaInstanceID,int accountID,int databaseID,PELDARIX.Edge.EventNotification.Client.Definition.PutEventNotification_Client_ApiModel request,System.Threading.CancellationToken ct){ return Inner.PutEventNotification( dcaInstanceID, accountID, databaseID, request, ct); }
}
