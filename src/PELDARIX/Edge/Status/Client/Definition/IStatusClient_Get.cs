/*
 * Refit contract for two status reads. Each call fills the route placeholders from the same-named
 * parameters, and each returns GetStatusResponse_ApiModel.
 */
namespace PELDARIX.Edge.Status.Client.Definition
{
    using PELDARIX.Common;
    using PELDARIX.Common.Enums;
    using PELDARIX.BaseStore.Enums;
    using PELDARIX.Edge.Status.Api.Definition.ApiModel;
    using global::Refit;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IStatusClient_Get
    {
        /// <summary>
        /// The route is built from instance, account, database and product type, in that order.
        /// </summary>
        [Get("/Status/{dcaInstanceID}/{accountID}/{databaseID}/{productTypeID}")]
        Task<GetStatusResponse_ApiModel> GetAllStatus(DcaInstanceID dcaInstanceID, Account_Values accountID, Database_Values databaseID, ProductType_Values productTypeID, CancellationToken ct);

        /// <summary>
        /// The route is the same as GetAllStatus, extended by one statusID segment.
        /// </summary>
        [Get("/Status/{dcaInstanceID}/{accountID}/{databaseID}/{productTypeID}/{statusID}")]
        Task<GetStatusResponse_ApiModel> GetLatestStatus(DcaInstanceID dcaInstanceID, Account_Values accountID, Database_Values databaseID, ProductType_Values productTypeID, StatusID statusID, CancellationToken ct);
    }
}
