/*
 * Builds the install and storage paths for the services and keeps per-product install details in a
 * shared JSON file. Each path is rebuilt on every property read from system folders, the injected
 * sub-folder, filename and startup-log name providers, and the IEdgeOEM values. InitStorage and
 * InitInstallFolders create the folder tree. SaveServiceDetails and SaveInstallKey read, change
 * and rewrite the install file, so its folder must exist first. MigrateTo_v04_Settings moves
 * settings files from directly under the app folder into the per-service config folders.
 */
using PELDARIX.Common.Enums;
using PELDARIX.Edge.Install.Version;
using PELDARIX.Edge.Installer.Location.Definitions;
using PELDARIX.Edge.Installer.Location.Definitions.Extensions;
using PELDARIX.Edge.Install.Definitions.Configuration;
using PELDARIX.OEM.Definition;
using WELTERIX.Tools.Enums;
using WELTERIX.Tools.BuildRuntimeID;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using PELDARIX.Common;
using PELDARIX.OEM;

namespace PELDARIX.Edge.Installer.Location.Default
{
    /// <summary>
    /// Also implements IEdgeOEM by forwarding each of those members to the injected instance, so
    /// callers can get OEM names and computed paths from one object.
    /// </summary>
    public class InstallLocations : IInstallLocations, IEdgeOEM
    {
        private readonly IInstallSubFolders _InstallSubFolders;
        private readonly IInstallFilenames _InstallFilenames;
        private readonly IServiceStartupLogFilenames _ServiceStartupLogFileNames;
        private readonly IBuildInfo _BuildInfo;
        private readonly IEdgeOEM _EdgeOEM;

        public InstallLocations(IInstallSubFolders installSubFolders, IInstallFilenames installFilenames, IServiceStartupLogFilenames serviceStartupLogFileNames, IBuildInfo buildInfo, IEdgeOEM edgeOEM)
        {
            _InstallSubFolders = installSubFolders;
            _InstallFilenames = installFilenames;
            _ServiceStartupLogFileNames = serviceStartupLogFileNames;
            _BuildInfo = buildInfo;
            _EdgeOEM = edgeOEM;
        }

        /// <summary>
        /// Non-Windows hosts always get /usr/bin. On Windows, the folder is chosen by the build RID
        /// rather than the running OS: a win_x64 build gets ProgramFiles, and any other RID gets
        /// ProgramFilesX86.
        /// </summary>
        public string INSTALL_ROOT_FOLDER
        {
            get
            {
                if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    return Path.Combine("/usr", "bin");
                }
                else if (_BuildInfo.BuildRID == BuildRID_Values.win_x64)
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                }
                else
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                }
            }
        }
        /// <summary>
        /// Lives under the user's temp path rather than CommonApplicationData. InitStorage creates
        /// it along with the storage tree.
        /// </summary>
        public string TMP_INSTALL_LOG_FOLDER => Path.Combine(Path.GetTempPath(), _EdgeOEM.CommonApplicationDataSubDir);

        public string STORAGE_ROOT_FOLDER => Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        public string STORAGE_COMPANY_FOLDER => Path.Combine(STORAGE_ROOT_FOLDER, _EdgeOEM.CommonApplicationDataSubDir);
        /// <summary>
        /// Storage paths chain from here. For example, with CommonApplicationDataSubDir "A" and
        /// EdgeSubFolder "B", the app folder is &lt;CommonApplicationData&gt;/A/B.
        /// </summary>
        public string STORAGE_APP_FOLDER => Path.Combine(STORAGE_COMPANY_FOLDER, _EdgeOEM.EdgeSubFolder);
        public string STORAGE_LOG_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_LOGFILES);
        public string STORAGE_CACHE_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_CACHE);
        public string STORAGE_UPDATE_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_UPDATES);
        public string STORAGE_TEMP_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_TEMP);
        public string STORAGE_BACKUP_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_BACKUP);
        public string STORAGE_CONFIG_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_CONFIG);
        public string STORAGE_RPC_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_RPC);
        public string STORAGE_FIRMWARE_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_FIRMWARE);
        /// <summary>
        /// Per-service Rpc and Config folders are named with the same forwarded sub-folder values
        /// used for the services, so each service has a folder named after its own sub folder.
        /// </summary>
        public string STORAGE_RPC_EDGE_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_RPC, EdgeSubFolder);
        public string STORAGE_RPC_EDGE_UI_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_RPC, EdgeUiSubFolder);
        public string STORAGE_RPC_UPDATER_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_RPC, UpdaterSubFolder);
        public string STORAGE_RPC_EDGE_WRITER_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_RPC, EdgeWriterSubFolder);
        public string STORAGE_CONFIG_SHARED_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_CONFIG, _InstallSubFolders.FOLDER_SHARED);
        public string STORAGE_CONFIG_EDGE_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_CONFIG, EdgeSubFolder);
        public string STORAGE_CONFIG_EDGE_UI_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_CONFIG, EdgeUiSubFolder);
        public string STORAGE_CONFIG_UPDATER_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_CONFIG, UpdaterSubFolder);
        public string STORAGE_CONFIG_EDGE_WRITER_FOLDER => Path.Combine(STORAGE_APP_FOLDER, _InstallSubFolders.FOLDER_CONFIG, EdgeWriterSubFolder);
        /// <summary>
        /// Worked path: STORAGE_SETTINGS_EDGE_FILE resolves to &lt;app
        /// folder&gt;/Config/&lt;EdgeSubFolder&gt;/edge-settings.json, using the default sub-folder
        /// and file names.
        /// </summary>
        public string STORAGE_SETTINGS_UPDATER_FILE => Path.Combine(STORAGE_CONFIG_UPDATER_FOLDER, _InstallFilenames.FILE_UPDATER_SETTINGS_JSON);
        public string STORAGE_SETTINGS_EDGE_FILE => Path.Combine(STORAGE_CONFIG_EDGE_FOLDER, _InstallFilenames.FILE_EDGE_SETTINGS_JSON);
        public string STORAGE_SETTINGS_EDGE_UI_FILE => Path.Combine(STORAGE_CONFIG_EDGE_UI_FOLDER, _InstallFilenames.FILE_EDGE_UI_SETTINGS_JSON);
        public string STORAGE_SETTINGS_EDGE_WRITER_FILE => Path.Combine(STORAGE_CONFIG_EDGE_WRITER_FOLDER, _InstallFilenames.FILE_EDGE_WRITER_SETTINGS_JSON);
        /// <summary>
        /// The config and install files sit in the shared config folder, not in any one service's
        /// folder, so every product reads and writes the same copy.
        /// </summary>
        public string STORAGE_CONFIG_FILE => Path.Combine(STORAGE_CONFIG_SHARED_FOLDER, _InstallFilenames.FILE_EDGE_CONFIG_JSON);
        public string STORAGE_INSTALL_FILE => Path.Combine(STORAGE_CONFIG_SHARED_FOLDER, _InstallFilenames.FILE_INSTALL_SETTINGS_JSON);

        /// <summary>
        /// These paths put the same file names directly in STORAGE_APP_FOLDER. They serve only as
        /// migration sources. No such path exists for the edge-writer settings.
        /// </summary>
        public string STORAGE_SETTINGS_OLD_UPDATER_FILE => Path.Combine(STORAGE_APP_FOLDER, _InstallFilenames.FILE_UPDATER_SETTINGS_JSON);
        public string STORAGE_SETTINGS_OLD_EDGE_FILE => Path.Combine(STORAGE_APP_FOLDER, _InstallFilenames.FILE_EDGE_SETTINGS_JSON);
        public string STORAGE_SETTINGS_OLD_EDGE_UI_FILE => Path.Combine(STORAGE_APP_FOLDER, _InstallFilenames.FILE_EDGE_UI_SETTINGS_JSON);
        public string STORAGE_OLD_CONFIG_FILE => Path.Combine(STORAGE_APP_FOLDER, _InstallFilenames.FILE_EDGE_CONFIG_JSON);
        public string STORAGE_OLD_INSTALL_FILE => Path.Combine(STORAGE_APP_FOLDER, _InstallFilenames.FILE_INSTALL_SETTINGS_JSON);
        public string Copyright => _EdgeOEM.Copyright;
        public string EdgeDisplayName => _EdgeOEM.EdgeDisplayName;
        public string EdgeDescription => _EdgeOEM.EdgeDescription;
        public string EdgeSubFolder => _EdgeOEM.EdgeSubFolder;
        public string EdgeUiDisplayName => _EdgeOEM.EdgeUiDisplayName;
        public string EdgeUiDescription => _EdgeOEM.EdgeUiDescription;
        public string EdgeUiSubFolder => _EdgeOEM.EdgeUiSubFolder;
        public string UpdaterDisplayName => _EdgeOEM.UpdaterDisplayName;
        public string UpdaterDescription => _EdgeOEM.UpdaterDescription;
        public string UpdaterSubFolder => _EdgeOEM.UpdaterSubFolder;
        public string EdgeWriterDisplayName => _EdgeOEM.EdgeWriterDisplayName;
        public string EdgeWriterDescription => _EdgeOEM.EdgeWriterDescription;
        public string EdgeWriterSubFolder => _EdgeOEM.EdgeWriterSubFolder;
        public string InstallerSubFolder => _EdgeOEM.InstallerSubFolder;
        public string CommonApplicationDataSubDir => _EdgeOEM.CommonApplicationDataSubDir;
        public string EdgeServiceExe => _EdgeOEM.EdgeServiceExe;
        public string EdgeUiServiceExe => _EdgeOEM.EdgeUiServiceExe;
        public string UpdaterServiceExe => _EdgeOEM.UpdaterServiceExe;
        public string EdgeWriterServiceExe => _EdgeOEM.EdgeWriterServiceExe;
        public string Url => _EdgeOEM.Url;
        public OEMEnum OemID => _EdgeOEM.OemID;

        /// <summary>
        /// All four startup logs go in the common log folder, told apart only by file name.
        /// </summary>
        public string STORAGE_SERVICESTARTUP_EDGE_LOG_FILE => Path.Combine(STORAGE_LOG_FOLDER, _ServiceStartupLogFileNames.FILE_EDGE_SERVICE_STARTUP_LOG);
        public string STORAGE_SERVICESTARTUP_EDGE_UI_LOG_FILE => Path.Combine(STORAGE_LOG_FOLDER, _ServiceStartupLogFileNames.FILE_EDGE_UI_SERVICE_STARTUP_LOG);
        public string STORAGE_SERVICESTARTUP_EDGE_WRITER_LOG_FILE => Path.Combine(STORAGE_LOG_FOLDER, _ServiceStartupLogFileNames.FILE_EDGE_WRITER_SERVICE_STARTUP_LOG);
        public string STORAGE_SERVICESTARTUP_UPDATER_LOG_FILE => Path.Combine(STORAGE_LOG_FOLDER, _ServiceStartupLogFileNames.FILE_UPDATER_SERVICE_STARTUP_LOG);

        /// <summary>
        /// Builds a fresh InstallDetail for the product running this call and merges it into the
        /// install file. The BuildRID is stored as the RID string read from the enum value's
        /// attribute.
        /// </summary>
        public void SaveServiceDetails(ProductType_Values productType_Values, BuildRID_Values buildRID)
        {
            // Folder and ServiceExe are split from the location of versionService.EntryAssembly,
            // so the record describes whichever process makes this call.
            VersionService versionService = new VersionService();
            var newInstallDetail = new InstallDetail
            {
                Product = productType_Values,
                Folder = Path.GetDirectoryName(versionService.EntryAssembly.Location),
                ServiceExe = Path.GetFileName(versionService.EntryAssembly.Location),
                ServiceName = this.ServiceName(productType_Values),
                Version = versionService.AssemblyVersion,
                BuildRID = EnumHelper.GetAttribute<PELDARIX.Common.Enums.BuildRID_ValueTools.BuildRID_ValuesAttribute>(buildRID).RID,
                Oem = OemID,
            };

            // Runs a read-merge-write on the install file, which needs the shared config folder to
            // exist already, for example after InitStorage.
            SaveInstallDetail(newInstallDetail, productType_Values);
        }
        /// <summary>
        /// Keeps one entry per product: it updates the first entry whose Product matches and
        /// appends a new one only when none matches.
        /// </summary>
        private void SaveInstallDetail(InstallDetail newInstallDetail, ProductType_Values productType)
        {
            // A missing file starts from an empty wrapper instead of throwing.
            InstallConfigWrapper installConfigFile = File.Exists(STORAGE_INSTALL_FILE) ? JsonConvert.DeserializeObject<InstallConfigWrapper>(File.ReadAllText(STORAGE_INSTALL_FILE)) : new InstallConfigWrapper();

            // Deserialization can still yield null, for example when the file holds JSON null.
            // This check replaces that with an empty wrapper.
            if (installConfigFile == null)
            {
                installConfigFile = new InstallConfigWrapper();
            }

            var installDetail = installConfigFile.InstallConfig.Installs.FirstOrDefault(p => p.Product == productType);

            // The new entry carries only Product, so NeedsUpdate compares the full new detail
            // against an almost empty record.
            if (installDetail == null)
            {
                installDetail = new InstallDetail
                {
                    Product = productType,
                };
                installConfigFile.InstallConfig.Installs.Add(installDetail);
            }

            // The file is rewritten only when NeedsUpdate reports a difference. Repeated calls
            // with unchanged details leave the file untouched.
            if (installDetail.NeedsUpdate(newInstallDetail))
            {
                installDetail.Update(newInstallDetail);
                // Serializes the whole wrapper, so every product's entry is written back, not just
                // this one.
                File.WriteAllText(STORAGE_INSTALL_FILE, JsonConvert.SerializeObject(installConfigFile, Formatting.Indented));
            }
        }

        /// <summary>
        /// Creates the install folders derived from path by InstallFolders, then the storage tree.
        /// Directory.CreateDirectory creates missing parents and does nothing for folders that
        /// already exist, so repeat calls are harmless.
        /// </summary>
        public void InitInstallFolders(string path)
        {
            InstallFolders installFolders = new InstallFolders(this, path);
            Directory.CreateDirectory(installFolders.InstallAppFolder);
            Directory.CreateDirectory(installFolders.InstallUpdateFolder);
            Directory.CreateDirectory(installFolders.InstallInstallerFolder);
            Directory.CreateDirectory(installFolders.InstallAppUiFolder);
            Directory.CreateDirectory(installFolders.InstallAppWriterFolder);
            InitStorage();
        }

        /// <summary>
        /// Creating the leaf folders also creates their parents, such as the company and app
        /// folders. The Rpc folders are not in this list.
        /// </summary>
        public void InitStorage()
        {
            Directory.CreateDirectory(TMP_INSTALL_LOG_FOLDER);
            Directory.CreateDirectory(STORAGE_LOG_FOLDER);
            Directory.CreateDirectory(STORAGE_CACHE_FOLDER);
            Directory.CreateDirectory(STORAGE_UPDATE_FOLDER);
            Directory.CreateDirectory(STORAGE_TEMP_FOLDER);
            Directory.CreateDirectory(STORAGE_BACKUP_FOLDER);
            Directory.CreateDirectory(STORAGE_CONFIG_FOLDER);
            Directory.CreateDirectory(STORAGE_FIRMWARE_FOLDER);
            Directory.CreateDirectory(STORAGE_CONFIG_SHARED_FOLDER);
            Directory.CreateDirectory(STORAGE_CONFIG_UPDATER_FOLDER);
            Directory.CreateDirectory(STORAGE_CONFIG_EDGE_FOLDER);
            Directory.CreateDirectory(STORAGE_CONFIG_EDGE_UI_FOLDER);
            Directory.CreateDirectory(STORAGE_CONFIG_EDGE_WRITER_FOLDER);
        }

        /// <summary>
        /// Applies the same read-or-default rule as SaveInstallDetail: a missing file or a null
        /// result gives an empty wrapper.
        /// </summary>
        private InstallConfigWrapper GetInstallConfigFile()
        {
            InstallConfigWrapper installConfigFile = File.Exists(STORAGE_INSTALL_FILE) ? JsonConvert.DeserializeObject<InstallConfigWrapper>(File.ReadAllText(STORAGE_INSTALL_FILE)) : new InstallConfigWrapper();

            if (installConfigFile == null)
            {
                installConfigFile = new InstallConfigWrapper();
            }

            return installConfigFile;
        }

        /// <summary>
        /// Sets only the sign-in install key and writes the whole wrapper back, keeping the other
        /// loaded values.
        /// </summary>
        public void SaveInstallKey(string installKey)
        {
            var installConfigFile = GetInstallConfigFile();

            installConfigFile.InstallConfig.ApiClient.SignIn.InstallKey = installKey;
            File.WriteAllText(STORAGE_INSTALL_FILE, JsonConvert.SerializeObject(installConfigFile, Formatting.Indented));
        }

        /// <summary>
        /// InitStorage runs first because File.Copy and File.Move need the destination config
        /// folders to exist. Shared files are migrated for every product, then the caller's own
        /// settings file.
        /// </summary>
        public void MigrateTo_v04_Settings(ProductType_Values productType_Values)
        {
            InitStorage();
            MigrateShared();

            switch (productType_Values)
            {
                case ProductType_Values.Updater:
                    MigrateUpdater();
                    break;
                case ProductType_Values.Edge:
                    MigrateEdge();
                    break;
                case ProductType_Values.EdgeUi:
                    MigrateEdgeUi();
                    break;
                // Other product values, such as the edge writer, get only the shared migration.
                default:
                    break;
            }
        }

        /// <summary>
        /// Copies rather than moves, because several products share these files and each may run
        /// the migration. The old copies are deleted only once the Edge, EdgeUi and Updater
        /// settings files all sit in their new folders.
        /// </summary>
        private void MigrateShared()
        {
            // An existing new-location file always wins, and the old file is never copied over it.
            if (!File.Exists(STORAGE_INSTALL_FILE) && File.Exists(STORAGE_OLD_INSTALL_FILE))
            {
                File.Copy(STORAGE_OLD_INSTALL_FILE, STORAGE_INSTALL_FILE);
            }
            if (!File.Exists(STORAGE_CONFIG_FILE) && File.Exists(STORAGE_OLD_CONFIG_FILE))
            {
                File.Copy(STORAGE_OLD_CONFIG_FILE, STORAGE_CONFIG_FILE);
            }

            // This runs before the product-specific move, so deletion lags one call. Example: if
            // Updater and Edge have already migrated, EdgeUi's call finds its own file still
            // missing, skips deletion, then moves it; the next call by any product deletes the old
            // files.
            if (AllServiceSettingsMigrated())
            {
                if (File.Exists(STORAGE_OLD_INSTALL_FILE))
                {
                    File.Delete(STORAGE_OLD_INSTALL_FILE);
                }
                if (File.Exists(STORAGE_OLD_CONFIG_FILE))
                {
                    File.Delete(STORAGE_OLD_CONFIG_FILE);
                }
            }
        }

        /// <summary>
        /// Moves the settings file only when the destination is missing. If both exist, the old
        /// file stays where it is.
        /// </summary>
        private void MigrateEdge()
        {
            if (!File.Exists(STORAGE_SETTINGS_EDGE_FILE) && File.Exists(STORAGE_SETTINGS_OLD_EDGE_FILE))
            {
                File.Move(STORAGE_SETTINGS_OLD_EDGE_FILE, STORAGE_SETTINGS_EDGE_FILE);
            }

        }

        private void MigrateEdgeUi()
        {
            if (!File.Exists(STORAGE_SETTINGS_EDGE_UI_FILE) && File.Exists(STORAGE_SETTINGS_OLD_EDGE_UI_FILE))
            {
                File.Move(STORAGE_SETTINGS_OLD_EDGE_UI_FILE, STORAGE_SETTINGS_EDGE_UI_FILE);
            }
        }

        private void MigrateUpdater()
        {
            if (!File.Exists(STORAGE_SETTINGS_UPDATER_FILE) && File.Exists(STORAGE_SETTINGS_OLD_UPDATER_FILE))
            {
                File.Move(STORAGE_SETTINGS_OLD_UPDATER_FILE, STORAGE_SETTINGS_UPDATER_FILE);
            }
        }

        /// <summary>
        /// Checks only the three new-location settings files; the edge-writer settings file is not
        /// considered.
        /// </summary>
        private bool AllServiceSettingsMigrated()
        {
            return File.Exists(STORAGE_SETTINGS_EDGE_FILE) && File.Exists(STORAGE_SETTINGS_EDGE_UI_FILE) && File.Exists(STORAGE_SETTINGS_UPDATER_FILE);
        }

    }
}
