/*
 * Answers install queries from a cached copy of the monitored install configuration that a change
 * callback replaces whenever the options are reloaded. Between reloads every call sees the same
 * configuration instance.
 */
using PELDARIX.Edge.Install.Definitions.Configuration;
using PELDARIX.Edge.Install.Definitions.Interfaces;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Install.Tools
{
    public class InstallInfoService2 : IInstallInfoService
    {
        private readonly ILogger<InstallInfoService2> _Logger;
        private InstallConfig _InstallConfig;

        public InstallInfoService2(IOptionsMonitor<InstallConfig> installConfig, ILogger<InstallInfoService2> logger)
        {
            // The callback is registered before the initial read, so a reload that lands during
            // construction still replaces the cached value.
            installConfig.OnChange(p => _InstallConfig = Bind(p));
            _InstallConfig = Bind(installConfig.CurrentValue);
            _Logger = logger;
        }

        public Task<List<InstallDetail>> GetAllInstalled()
        {
            // The cached list is returned directly, not copied.
            return Task.FromResult(_InstallConfig.Installs);
        }

        public Task<InstallDetail> GetInstallDetail(Common.Enums.ProductType_Values productType)
        {
            // FirstOrDefault gives null when no install has this product.
            return Task.FromResult(_InstallConfig.Installs.FirstOrDefault(p => p.Product == productType));
        }

        private InstallConfig Bind(InstallConfig installConfig)
        {
            // The configuration is passed through unchanged, so the field holds the instance the
            // monitor supplied.
            return installConfig;
        }
    }
}
