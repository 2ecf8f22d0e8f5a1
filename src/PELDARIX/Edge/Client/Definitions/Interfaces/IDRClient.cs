/*
 * Declares the HTTP contract of a Refit client. Each method's attribute gives the verb and
 * relative route. Refit fills each {name} placeholder from the parameter with the same name, sends
 * the model parameter of a POST or PUT as the body, and deserializes the response into the
 * returned model. The endpoints are split into small interfaces that IDRClient combines, so a
 * caller can depend on only the slice it uses while one IDRClient implementation satisfies them
 * all.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using PELDARIX.Edge.EventNotification.Client.Definition;
using PELDARIX.Edge.Connector.Basic;
using PELDARIX.Edge.Connector.Common.ApiModel.Result;
using PELDARIX.Edge.Connector.Common.ApiModel.Query;
using PELDARIX.Edge.Connector.Common.ApiModel.Notification;
using PELDARIX.Edge.Client.Definitions.RefitInternalGenerated;
using PELDARIX.Edge.Client.Definitions.Collect;
using PELDARIX.Edge.Api.Definition.ApiModel;

namespace PELDARIX.Edge.Client.Definitions.Interfaces
{
#pragma warning disable 1591

    /// <summary>
    /// Route segments come from DcaInstanceID, Account_Values and Database_Values, so the string
    /// form of those types decides the URL text; renaming a parameter without renaming its
    /// placeholder breaks the binding.
    /// </summary>
    public interface IDRClientV1
    {
        /// <summary>
        /// GetStandardOids/{dcaInstanceID}/{accountID}/{databaseID}
        /// </summary>
        [Get("/StandardOids/{dcaInstanceID}/{accountID}/{databaseID}")]
        Task<GetStandardOidsResponse_ApiModel> GetStandardOids(DcaInstanceID dcaInstanceID, Account_Values accountID, Database_Values databaseID, CancellationToken ct);

        /// <summary>
        /// PutDcaInfo/ with body model
        /// </summary>
        [Put("/DcaInfo")]
        Task<PutDcaInfoResponse_ApiModel> PutDcaInfo(PutDcaInfoRequest_ApiModel putDcaInfoRequest, CancellationToken ct);
    }

    /// <summary>
    /// Split out so code that only posts batch notifications can depend on this slice alone.
    /// </summary>
    public interface IDRClient_BatchNotification
    {
        /// <summary>
        /// BatchNotification
        /// </summary>
        [Post("/BatchNotification")]
        Task<PostBatchNotificationResponse_ApiModel> PostBatchNotification(PostBatchNotificationRequest_ApiModel request, CancellationToken ct);
    }
    /// <summary>
    /// Split out in the same way for walk notifications.
    /// </summary>
    public interface IDRClient_WalkNotification
    {
        /// <summary>
        /// WalkNotification
        /// </summary>
        [Post("/WalkNotification")]
        Task<PostWalkNotificationResponse_ApiModel> PostWalkNotification(PostWalkNotificationRequest_ApiModel request, CancellationToken ct);
    }
    /// <summary>
    /// Both methods post to the same route and return the same V2 model; the second only adds
    /// api-version=2.0 to the query and sends the V2 request shape, so the server picks its handler
    /// from that query value.
    /// </summary>
    public interface IDRClient_GroupsToCollect
    {
        /// <summary>
        /// GroupsToCollect/ with body model
        /// </summary>
        [Post("/GroupsToCollect")]
        Task<GroupsToCollectForDeviceType_ApiModel_V2> PostGroupsToCollect(DeviceTypeCollectedResult_ApiModel request, CancellationToken ct);
        /// <summary>
        /// GroupsToCollect/ with body model
        /// </summary>
        [Post("/GroupsToCollect?api-version=2.0")]
        Task<GroupsToCollectForDeviceType_ApiModel_V2> PostGroupsToCollect_V2(DeviceTypeCollectedResultV2_ApiModel request, CancellationToken ct);
    }

    // IDRClient is the "parent interface" that clients can use:
    public interface IDRClient : IDRClientV1, IDRClient_BatchNotification, IDRClient_WalkNotification, IDRClient_GroupsToCollect
    {
        /// <summary>
        /// EventNotification/{dcaInstanceID}/{accountID}/{databaseID} with body model
        /// </summary>
        [Put("/EventNotification/{dcaInstanceID}/{accountID}/{databaseID}")]
        Task<PutEventNotificationResponse_Client_ApiModel> PutEventNotification(Guid dcaInstanceID, int accountID, int databaseID, PutEventNotification_Client_ApiModel request, CancellationToken ct);

        /// <summary>
        /// Dummy
        /// </summary>
        [Get("/Dummy")]
        Task Dummy();
    }
#pragma warning restore 1591
}
