/*
 * Gets install details for one product type or lists all installed products; both calls are
 * asynchronous and return InstallDetail objects.
 */
using PELDARIX.Common.Enums;
using PELDARIX.Edge.Install.Definitions.Configuration;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Install.Definitions.Interfaces
{
    public interface IInstallInfoService
    {
        Task<InstallDetail> GetInstallDetail(ProductType_Values productType);

        Task<List<InstallDetail>> GetAllInstalled();
    }
}
