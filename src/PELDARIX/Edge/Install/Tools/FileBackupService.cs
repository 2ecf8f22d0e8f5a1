/*
 * Zips a product's install folder into a uniquely named backup archive and restores such an
 * archive over that folder. Both operations find the folder through the install-info service.
 * Backup names the archive from the service executable's file version and the clock. Restore
 * empties the install folder with the Clean extension before extracting the archive into it.
 */
using PELDARIX.Edge.Install.Definitions.Interfaces;
using PELDARIX.Edge.Install.Tools.Extensions;
using PELDARIX.Edge.Installer.Location.Definitions;
using WELTERIX.Tools.TimeProvider;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Install.Tools
{
    public class FileBackupService : IBackupService
    {
        private readonly ILogger<FileBackupService> _Logger;
        private readonly IAssemblyVersionService _AssemblyVersionService;
        private readonly IInstallInfoService _InstallInfoService;
        private readonly IInstallLocations _InstallLocations;
        private readonly ITimeProvider _Clock;

        public FileBackupService(ILogger<FileBackupService> logger, IAssemblyVersionService assemblyVersionService, IInstallInfoService installInfoService, IInstallLocations installLocations, ITimeProvider clock)
        {
            _Logger = logger;
            _AssemblyVersionService = assemblyVersionService;
            _InstallInfoService = installInfoService;
            _InstallLocations = installLocations;
            _Clock = clock;
        }

        /// <summary>
        /// Returns the path of the new archive so the caller can later pass it to Restore.
        /// </summary>
        public async Task<BackupFile> Backup(Common.Enums.ProductType_Values productType)
        {
            var installInfo = await _InstallInfoService.GetInstallDetail(productType);
            // GetInstallDetail yields null when no configured install matches the product, and
            // without a folder there is nothing to back up.
            if (installInfo is null)
            {
                throw new Exception($"Unable to ascertain {productType} installation details");
            }

            var exePath = Path.Combine(installInfo.Folder, installInfo.ServiceExe);

            // The version comes from the service executable's file version; if that file is
            // missing, the version lookup fails before any folder or archive is created.
            var version = _AssemblyVersionService.GetVersion(exePath);

            var backupFolder = Path.Combine(_InstallLocations.STORAGE_BACKUP_FOLDER, productType.ToString());
            if (!Directory.Exists(backupFolder))
            {
                _Logger.LogInformation($"Creating backup folder {backupFolder}");
                Directory.CreateDirectory(backupFolder);
                _Logger.LogDebug($"Created backup folder OK {backupFolder}");
            }

            var backupFile = new BackupFile(Path.Combine(backupFolder, $"v{version.Major}.{version.Minor}.{version.Build}.{version.Revision}__{_Clock.Now.ToString("yyyy-MM-dd_HH-mm-ss")}__{Guid.NewGuid().ToString()}.zip"));

            _Logger.LogInformation($"Backing up folder {installInfo.Folder} to {backupFile.Value}");
            ZipFile.CreateFromDirectory(installInfo.Folder, backupFile.Value);
            _Logger.LogDebug($"Back up Completed");

            return backupFile;
        }

        public async Task Restore(BackupFile backupFile, Common.Enums.ProductType_Values productType, CancellationToken ct)
        {
            var installInfo = await _InstallInfoService.GetInstallDetail(productType);
            if (installInfo is null)
            {
                throw new Exception($"Unable to ascertain {productType} installation details");
            }

            // The folder is created if absent so that Clean and extraction have a target even when
            // the install has been removed.
            var restoreFolder = installInfo.Folder;
            if (!Directory.Exists(restoreFolder))
            {
                _Logger.LogInformation($"Creating restore folder {restoreFolder}");
                Directory.CreateDirectory(restoreFolder);
                _Logger.LogDebug($"Created restore folder OK {restoreFolder}");
            }

            var dirInfo = new DirectoryInfo(restoreFolder);

            _Logger.LogDebug($"Cleaning folder {restoreFolder}");

            // Emptying the folder first, subfolders included, is needed because ExtractToDirectory
            // throws on any file that already exists. If ct is cancelled, Clean throws and nothing
            // is extracted, so the folder may be left partly emptied.
            await dirInfo.Clean(ct, (msg) => { _Logger.LogInformation(msg); }, true).ConfigureAwait(false);

            _Logger.LogDebug($"Cleaned OK {restoreFolder}");

            _Logger.LogDebug($"Extracting zip {backupFile.Value} to  {restoreFolder}");

            ZipFile.ExtractToDirectory(backupFile.Value, restoreFolder);

            _Logger.LogDebug($"Extracted zip OK {backupFile.Value}");
        }
    }
}
