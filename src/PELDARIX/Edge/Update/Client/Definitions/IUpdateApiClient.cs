using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using PELDARIX.Common.Enums;
using PELDARIX.Common;
using PELDARIX.OEM;
using PELDARIX.Edge.Update.Api.Definition;
using WELTERIX.Tools.ReleaseInfo.Definition;

namespace PELDARIX.Edge.Update.Client.Definitions
{
    /// <summary>
    /// Defines the update client.
    /// </summary>
    public interface IUpdateApiClient
    {
        /// <summary>
        /// Get the latest version for a specific <see cref="ProductType_Values"/> based on the given parameters.
        /// </summary>
        /// <param name="dcaInstanceID">Id of the installation instance of the requesting party. (Case sensitive!)</param>
        /// <param name="BuildRID">The build runtime id. Example: win10-x64</param>
        /// <param name="productType_Value">The product type.</param>
        /// <param name="major">The major version of the installed product you want the newest released version for.</param>
        /// <param name="minor">The minor version of the installed product you want the newest released version for.</param>
        /// <param name="build">The build version of the installed product you want the newest released version for.</param>
        /// <param name="revision">The revision installed product you want the newest released version for.</param>
        /// <param name="oemID">The id of the OEM.</param>
        /// <param name="ct">The cancelation token to cancel the process.</param>
        /// <returns>A product release or null if not found.</returns>
        [Get("/LatestVersion/{dcaInstanceID}/{BuildRID}/{productType_Value}/{major}/{minor}/{build}/{revision}/{oemID}?api-version=1.1")]
        Task<GetLatestVersionDetailsResponse> GetLatestVersionV1_1(Guid dcaInstanceID, string BuildRID, ProductType_Values productType_Value, int major, int minor, int build, int revision, OEMEnum oemID, CancellationToken ct);

        /// <summary>
        /// Provides the DCA distribution file.
        /// </summary>
        /// <param name="dcaGuid">The id of the dca instance that downloads.</param>
        /// <param name="downloadGuid">The id of the file to download provided by the <see cref="GetLatestVersionDetailsResponse"/>.</param>
        /// <param name="ct">The cancelation token to cancel the process.</param>
        /// <returns>The file stream.</returns>
        [Get("/Download/{dcaGuid}/{downloadGuid}")]
        Task<HttpContent> Download(Guid dcaGuid, Guid downloadGuid, CancellationToken ct);

        /// <summary>
        /// Delivers the <see cref="ReleaseInfoModel"/> with information about the release state.
        /// </summary>
        /// <returns>A <see cref="ReleaseInfoModel"/>.</returns>
        [Get("/ReleaseInfo")]
        Task<ReleaseInfoModel> GetReleaseInfo();

        /// <summary>
        /// Retrieve the latest versions available for a DCAClient instance
        /// </summary>
        /// <param name="dcaInstanceID">DCAClient ID</param>
        /// <param name="BuildRID">The build runtime id. Example: win10-x64</param>
        /// <param name="oemID">The id of the OEM.</param>
        /// <param name="ct">The cancelation token to cancel the process.</param>
        /// <returns>A <see cref="GetClientLatestVersionsResponse"/>.</returns>
        [Get("/LatestVersions/{dcaInstanceID}/{BuildRID}/{oemID}")]
        Task<GetClientLatestVersionsResponse> GetClientLatestVersions(Guid dcaInstanceID, string BuildRID, OEMEnum oemID, CancellationToken ct);

        /// <summary>
        /// Retrieve the latest versions for a OEM.
        /// </summary>
        /// <param name="oemID">The id of the OEM.</param>
        /// <param name="ct">The cancelation token to cancel the process.</param>
        /// <returns>A <see cref="GetAllLatestVersionsResponse"/>.</returns>
        [Get("/LatestVersions/{oemID}")]
        Task<GetAllLatestVersionsResponse> GetAllLatestVersions(OEMEnum oemID, CancellationToken ct);
    }
}
