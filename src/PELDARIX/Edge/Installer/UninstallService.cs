/*
 * Uninstalls the products. Uninstall first signs the instance off the server when asked to, using
 * the sign-in stored in install.json. It then takes the products that install.json records, or,
 * when none are recorded, every known product at its default folder and service name. For each
 * product it may stop and unregister the service and then deletes the product folder. The storage
 * folder is deleted last unless the settings are kept. The result is always 0; a failing call ends
 * the run with its exception instead.
 */
namespace PELDARIX.Edge.Installer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using Microsoft.Extensions.Logging;

    using PELDARIX.Edge.Install.Definitions.Configuration;
    using PELDARIX.Edge.Install.Definitions.Interfaces;
    using PELDARIX.Edge.Install.Tools.Extensions;
    using PELDARIX.Edge.Installer.Definitions;
    using PELDARIX.Edge.Installer.Location.Definitions;
    using PELDARIX.Edge.Installer.Location.Definitions.Extensions;
    using PELDARIX.Edge.Installer.Services.Definitions;
    using PELDARIX.Edge.ServiceManager.Definitions;
    using PELDARIX.OEM.Definition;

    /// <summary>
    /// Signs the instance off the server, removes the services and the product folders and, unless
    /// the settings are kept, the storage.
    /// </summary>
    public class UninstallService : IUninstallService
    {
        /// <summary>
        /// One minute is the limit for each service stop.
        /// </summary>
        private static readonly TimeSpan _ServiceTimeout = TimeSpan.FromMinutes(1);

        private readonly ILogger<UninstallService> _Logger;
        private readonly IInstallLocations _InstallLocations;
        private readonly IEdgeOEM _EdgeOEM;
        private readonly IProductListProvider _ProductListProvider;
        private readonly IInstallInfoService _InstallInfoService;
        private readonly IUnRegsiterEdgeInstanceService _UnRegsiterEdgeInstanceService;
        private readonly IServiceManager _ServiceManager;
        private readonly IServiceUnRegistrationService _ServiceUnRegistrationService;

        public UninstallService(ILogger<UninstallService> logger, IInstallLocations installLocations, IEdgeOEM edgeOEM,
            IProductListProvider productListProvider, IInstallInfoService installInfoService,
            IUnRegsiterEdgeInstanceService unRegsiterEdgeInstanceService, IServiceManager serviceManager,
            IServiceUnRegistrationService serviceUnRegistrationService)
        {
            _Logger = logger;
            _InstallLocations = installLocations;
            _EdgeOEM = edgeOEM;
            _ProductListProvider = productListProvider;
            _InstallInfoService = installInfoService;
            _UnRegsiterEdgeInstanceService = unRegsiterEdgeInstanceService;
            _ServiceManager = serviceManager;
            _ServiceUnRegistrationService = serviceUnRegistrationService;
        }

        public async Task<int> Uninstall(Options.UninstallOptions options, CancellationToken ct)
        {
            if (options.Unregister)
            {
                // Signing off runs before any service or folder is touched, and it uses the
                // sign-in exactly as install.json stores it.
                await _UnRegsiterEdgeInstanceService.UnRegister(Program.ReadInstallFile(_InstallLocations.STORAGE_INSTALL_FILE).InstallConfig.ApiClient.SignIn, ct).ConfigureAwait(false);
            }

            // What install.json records, else every product at its default folder.
            List<InstallDetail> installed = await _InstallInfoService.GetAllInstalled().ConfigureAwait(false);
            if (installed.Count == 0)
            {
                // An empty path gives the default locations. The entries built this way carry only
                // the product, folder, service name and executable, with no version.
                var defaultFolders = new InstallFolders(_InstallLocations, string.Empty);
                installed = _ProductListProvider.Products.Select(p => new InstallDetail
                {
                    Product = p,
                    Folder = defaultFolders.GetInstallPathFor(p),
                    ServiceName = _EdgeOEM.ServiceName(p),
                    ServiceExe = Path.GetFileName(defaultFolders.GetServiceExePathFor(p)),
                }).ToList();
            }

            foreach (InstallDetail install in installed)
            {
                if (options.Removeservice)
                {
                    // Stop is called whatever the service's current status is, unlike the install,
                    // which checks for RUNNING first.
                    await _ServiceManager.Stop(install.ServiceName, _ServiceTimeout, ct).ConfigureAwait(false);
                    await _ServiceUnRegistrationService.UnregisterService(new ServiceParm(install.ServiceName, _EdgeOEM.DisplayName(install.Product), _EdgeOEM.ServiceDescription(install.Product), install.FullPathServiceExe()), ct).ConfigureAwait(false);
                }

                var folder = new DirectoryInfo(install.Folder);
                // Folders that do not exist are skipped. Problems reported during removal are
                // logged as warnings through the callback.
                if (folder.Exists)
                {
                    _Logger.LogInformation("Removing {Folder}", folder.FullName);
                    await folder.Remove(ct, m => _Logger.LogWarning(m)).ConfigureAwait(false);
                }
            }

            var storage = new DirectoryInfo(_InstallLocations.STORAGE_APP_FOLDER);
            // The storage folder goes only after every product folder. With KeepSettings set, it
            // stays.
            if (!options.KeepSettings && storage.Exists)
            {
                _Logger.LogInformation("Removing {Folder}", storage.FullName);
                await storage.Remove(ct, m => _Logger.LogWarning(m)).ConfigureAwait(false);
            }

            _Logger.LogInformation("Uninstall complete.");
            return 0;
        }
    }
}
