/*
 * Contract that asynchronously returns latest-version details for one instance, given its product
 * type, build RID, current version and OEM, with cancellation.
 */
using PELDARIX.Common.Enums;
using PELDARIX.Common;
using PELDARIX.OEM;
using PELDARIX.Edge.Update.Api.Definition;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Update.Service.Definition.Interfaces
{
    public interface IUpdateVersionService
    {
        Task<GetLatestVersionDetailsResponse> VersionDetails(Guid dcaInstanceID, ProductType_Values productType_Value, string buildRID, Version version, OEMEnum oemID, CancellationToken ct);
    }
}
