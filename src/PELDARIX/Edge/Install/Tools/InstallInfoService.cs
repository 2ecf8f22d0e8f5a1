/*
 * Answers install queries straight from the monitored install configuration, reading its current
 * value on every call so that reloaded settings take effect at once.
 */
using PELDARIX.Edge.Install.Definitions.Configuration;
using PELDARIX.Edge.Install.Definitions.Interfaces;
using Microsoft.Extensions.Options;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Install.Tools
{
    public class InstallInfoService : IInstallInfoService
    {
        private readonly IOptionsMonitor<InstallConfig> _InstallConfig;

        public InstallInfoService(IOptionsMonitor<InstallConfig> installConfig)
        {
            _InstallConfig = installConfig;
        }

        public Task<List<InstallDetail>> GetAllInstalled()
        {
            // Returns the configured list itself, so changes to it by a caller affect what later
            // calls see.
            return Task.FromResult(_InstallConfig.CurrentValue.Installs);
        }

        public Task<InstallDetail> GetInstallDetail(Common.Enums.ProductType_Values productType)
        {
            // Yields null when no configured install has this product; callers check for that.
            return Task.FromResult(_InstallConfig.CurrentValue.Installs.FirstOrDefault(p => p.Product == productType));
        }
    }
}
