/*
 * Installs the selected products and records what it installed in install.json. Install checks the
 * optional instance id and the OEM code, prepares the folders, saves the install key and writes
 * the sign-in and proxy into install.json. It then runs InstallProduct for every selected product
 * before registering and starting any service. InstallProduct asks the update API for a newer
 * release than the recorded one, checks the download's SHA-256, stops a running service, extracts
 * the package and records the product. UpdateInstallFile is the one read-change-write path to
 * install.json that both steps share. The result is the exit code: 0 on success, 1 on a rejected
 * option or a package that fails its check.
 */
namespace PELDARIX.Edge.Installer
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using Microsoft.Extensions.Logging;
    using Newtonsoft.Json;

    using PELDARIX.Common.Enums;
    using PELDARIX.Edge.Install.Definitions.Configuration;
    using PELDARIX.Edge.Install.Definitions.Interfaces;
    using PELDARIX.Edge.Installer.Definitions;
    using PELDARIX.Edge.Installer.Location.Definitions;
    using PELDARIX.Edge.Installer.Location.Definitions.Extensions;
    using PELDARIX.Edge.Installer.Services.Definitions;
    using PELDARIX.Edge.ServiceManager.Definitions;
    using PELDARIX.Edge.ServiceManager.Definitions.Enum;
    using PELDARIX.Edge.Update.Client.Definitions;
    using PELDARIX.OEM;
    using PELDARIX.OEM.Definition;
    using WELTERIX.Tools.BuildRuntimeID;

    /// <summary>
    /// Downloads, checks and unpacks each selected product, records it in install.json and
    /// registers and starts its service.
    /// </summary>
    public class InstallService : IInstallService
    {
        /// <summary>
        /// One minute is the limit for each stop and start call, both during the install and during
        /// registration.
        /// </summary>
        private static readonly TimeSpan _ServiceTimeout = TimeSpan.FromMinutes(1);

        private readonly ILogger<InstallService> _Logger;
        private readonly IInstallLocations _InstallLocations;
        private readonly IEdgeOEM _EdgeOEM;
        private readonly IBuildInfo _BuildInfo;
        private readonly IProductListProvider _ProductListProvider;
        private readonly IInstallInfoService _InstallInfoService;
        private readonly IUpdateApiClient _UpdateApiClient;
        private readonly IFileDownloadService _FileDownloadService;
        private readonly IFileValidationService _FileValidationService;
        private readonly IServiceManager _ServiceManager;
        private readonly IServiceRegistrationService _ServiceRegistrationService;

        public InstallService(ILogger<InstallService> logger, IInstallLocations installLocations, IEdgeOEM edgeOEM, IBuildInfo buildInfo,
            IProductListProvider productListProvider, IInstallInfoService installInfoService, IUpdateApiClient updateApiClient,
            IFileDownloadService fileDownloadService, IFileValidationService fileValidationService, IServiceManager serviceManager,
            IServiceRegistrationService serviceRegistrationService)
        {
            _Logger = logger;
            _InstallLocations = installLocations;
            _EdgeOEM = edgeOEM;
            _BuildInfo = buildInfo;
            _ProductListProvider = productListProvider;
            _InstallInfoService = installInfoService;
            _UpdateApiClient = updateApiClient;
            _FileDownloadService = fileDownloadService;
            _FileValidationService = fileValidationService;
            _ServiceManager = serviceManager;
            _ServiceRegistrationService = serviceRegistrationService;
        }

        public async Task<int> Install(Options.InstallOptions installOptions, CancellationToken ct)
        {
            // Guid.Empty means that no id was given. A non-empty text that TryParse rejects, such
            // as "abc", logs the error and ends with exit code 1 before anything is written.
            Guid instanceID = Guid.Empty;
            if (!string.IsNullOrEmpty(installOptions.InstanceID) && !Guid.TryParse(installOptions.InstanceID, out instanceID))
            {
                _Logger.LogError("The instance id '{InstanceID}' is not a Guid.", installOptions.InstanceID);
                return 1;
            }
            string oemCode = OEMHandler.Company.Get(OEMHandler.Company.OEMName.OEMCompanyShort, OEMHandler.CurrentOem);
            // String != compares ordinally and is case-sensitive, so a code that differs from the
            // build's short company name only in letter case is still refused.
            if (installOptions.OEM != oemCode)
            {
                _Logger.LogError("The OEM install code '{OEM}' does not belong to this build; it takes '{OemCode}'.", installOptions.OEM, oemCode);
                return 1;
            }

            _InstallLocations.InitInstallFolders(installOptions.Path);
            // Both InstallProduct and the registration loop take their product install paths and
            // service executable paths from this one object, so both use the same locations.
            var installFolders = new InstallFolders(_InstallLocations, installOptions.Path);

            if (!string.IsNullOrEmpty(installOptions.Key))
            {
                // The key is saved only when one is given, so a run without a key keeps the key
                // already saved.
                _InstallLocations.SaveInstallKey(installOptions.Key);
            }
            // The returned sign-in is read after the change has been applied. The downloads
            // therefore use the instance id now stored in install.json, whether this run just
            // wrote it or it was already there.
            ApiSignInConfig signIn = UpdateInstallFile(c =>
            {
                // Without --instanceid the id already in the file stays, so every run signs in as the same instance.
                if (instanceID != Guid.Empty) c.ApiClient.SignIn.DcaInstanceID = instanceID;
                // A given proxy file replaces the whole proxy section. If the file does not exist,
                // File.ReadAllText throws and the install ends with that exception.
                if (installOptions.ProxyFile != null) c.ApiClient.Proxy = JsonConvert.DeserializeObject<ProxyConfig>(File.ReadAllText(installOptions.ProxyFile))!;
            }).ApiClient.SignIn;

            // The products keep the provider's order. For example, with DontInstallEdgeUi set, the
            // list is Updater, Edge, EdgeWriter.
            ProductType_Values[] products = _ProductListProvider.Products.Where(p => IsSelected(p, installOptions)).ToArray();

            // The flag is named for registering, but its help text and meaning are "skip downloading".
            if (!installOptions.DownloadSkip)
            {
                foreach (ProductType_Values product in products)
                {
                    // The first product that fails ends the run with 1. The products before it
                    // stay extracted and recorded, and no service is registered, because
                    // registration only runs after this loop.
                    if (!await InstallProduct(product, signIn.DcaInstanceID, installFolders, ct).ConfigureAwait(false)) return 1;
                }
            }

            // Likewise RegisterService set means "skip registering the services".
            if (!installOptions.RegisterService)
            {
                foreach (ProductType_Values product in products)
                {
                    // Only what install.json records is registered, so uninstall removes all that install registered.
                    if (await _InstallInfoService.GetInstallDetail(product).ConfigureAwait(false) == null) continue;
                    string serviceName = _EdgeOEM.ServiceName(product);
                    // Each service is registered and then started under the same OEM service name
                    // before the next product is handled.
                    await _ServiceRegistrationService.RegisterService(new ServiceParm(serviceName, _EdgeOEM.DisplayName(product), _EdgeOEM.ServiceDescription(product), installFolders.GetServiceExePathFor(product)), ct).ConfigureAwait(false);
                    await _ServiceManager.Start(serviceName, _ServiceTimeout, ct).ConfigureAwait(false);
                }
            }

            _Logger.LogInformation("Install complete.");
            return 0;
        }

        /// <summary>
        /// Any product that this switch does not name counts as selected.
        /// </summary>
        private static bool IsSelected(ProductType_Values product, Options.InstallOptions o) => product switch
        {
            ProductType_Values.Edge => !o.DontInstallEdge,
            ProductType_Values.EdgeUi => !o.DontInstallEdgeUi,
            ProductType_Values.EdgeWriter => !o.DontInstallEdgeWriter,
            ProductType_Values.Updater => !o.DontInstallUpdater,
            _ => true
        };

        private async Task<bool> InstallProduct(ProductType_Values product, Guid instanceID, InstallFolders installFolders, CancellationToken ct)
        {
            Version installed = (await _InstallInfoService.GetInstallDetail(product).ConfigureAwait(false))?.Version ?? new Version(0, 0, 0, 0);
            var release = await _UpdateApiClient.GetLatestVersionV1_1(instanceID, _BuildInfo.BuildRuntimeID, product,
                installed.Major, installed.Minor, Math.Max(installed.Build, 0), Math.Max(installed.Revision, 0), _EdgeOEM.OemID, ct).ConfigureAwait(false);
            if (release == null)
            {
                _Logger.LogWarning("No release of {Product} for {BuildRID}; it is not installed.", product, _BuildInfo.BuildRuntimeID);
                // Returning true lets the other products go ahead. Nothing is recorded for this
                // product, so the registration loop skips it.
                return true;
            }

            string download = await _FileDownloadService.DownloadFile(instanceID, release.LatestVersionID, ct).ConfigureAwait(false);
            if (!await _FileValidationService.VerifySha256Hash(download, release.SHA256Hash, ct).ConfigureAwait(false))
            {
                // The download that failed its check is removed before the product is reported as
                // failed. Nothing is stopped or extracted for it.
                _FileDownloadService.RemoveDownload(download, ct);
                _Logger.LogError("The package of {Product} is not the one the server released; the install stops.", product);
                return false;
            }

            string serviceName = _EdgeOEM.ServiceName(product);
            // The service is stopped only when it reports RUNNING, so that the service is not
            // holding the files the extraction overwrites. It is not started again here; the
            // registration step starts it.
            if (await _ServiceManager.GetStatus(serviceName, ct).ConfigureAwait(false) == ServiceStatus_Values.RUNNING)
            {
                await _ServiceManager.Stop(serviceName, _ServiceTimeout, ct).ConfigureAwait(false);
            }

            string folder = installFolders.GetInstallPathFor(product);
            _Logger.LogInformation("Extracting {Product} {Version} to {Folder}", product, release.LatestVersion, folder);
            // With overwrite set, files from the package replace existing ones. Files that exist
            // in the folder but not in the package stay.
            ZipFile.ExtractToDirectory(download, folder, true);
            // If the extraction throws, this line is not reached and the download stays where it
            // is.
            _FileDownloadService.RemoveDownload(download, ct);

            var installDetail = new InstallDetail
            {
                Product = product,
                Folder = folder,
                ServiceExe = Path.GetFileName(installFolders.GetServiceExePathFor(product)),
                ServiceName = serviceName,
                Version = release.LatestVersion,
                BuildRID = _BuildInfo.BuildRuntimeID,
                Oem = _EdgeOEM.OemID,
            };
            UpdateInstallFile(c =>
            {
                // Each product keeps one record: an existing record is updated in place, and
                // otherwise the new one is appended.
                InstallDetail? recorded = c.Installs.FirstOrDefault(p => p.Product == product);
                if (recorded == null) c.Installs.Add(installDetail);
                else recorded.Update(installDetail);
            });
            return true;
        }

        /// <summary>
        /// Reads install.json, applies the change and writes it back; the fields not changed stay as they were.
        /// </summary>
        private InstallConfig UpdateInstallFile(Action<InstallConfig> change)
        {
            string file = _InstallLocations.STORAGE_INSTALL_FILE;
            // When install.json does not exist yet, an empty wrapper is changed and written here,
            // so the first call creates the file.
            InstallConfigWrapper wrapper = Program.ReadInstallFile(file);
            change(wrapper.InstallConfig);
            // The whole wrapper is written back, indented, and replaces the file. A change made to
            // the file between the read and this write is lost.
            File.WriteAllText(file, JsonConvert.SerializeObject(wrapper, Formatting.Indented));
            return wrapper.InstallConfig;
        }
    }
}
