/*
 * Fetches a package from the update API and saves it as a zip under the update storage folder,
 * then deletes such saved files on request. DownloadFile returns the saved path, which is what
 * RemoveDownload expects later.
 */
using PELDARIX.Edge.Install.Definitions.Interfaces;
using PELDARIX.Edge.Installer.Location.Definitions;
using PELDARIX.Edge.Update.Client.Definitions;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Install.Tools
{
    public class FileDownloadService : IFileDownloadService
    {
        private readonly ILogger<FileDownloadService> _Logger;
        private readonly IUpdateApiClient _GetDownloadVersionClient;
        private readonly IInstallLocations _InstallLocations;

        public FileDownloadService(ILogger<FileDownloadService> logger, IUpdateApiClient getDownloadVersionClient, IInstallLocations installLocations)
        {
            _Logger = logger;
            _GetDownloadVersionClient = getDownloadVersionClient;
            _InstallLocations = installLocations;
        }

        public async Task<string> DownloadFile(Guid dcaGuid, Guid downloadGuid, CancellationToken ct)
        {
            _Logger.LogInformation($"Downloading file {downloadGuid}");

            // The whole response body is read into memory below and written out in one call, so
            // the file does not exist until the download is complete.
            var httpContent = await _GetDownloadVersionClient.Download(dcaGuid, downloadGuid, ct);

            _Logger.LogDebug("Download Complete");

            // The server's Content-Disposition name, without its extension, becomes the file-name
            // prefix. If the header or its file name is absent, the prefix is null and the name
            // starts with "-".
            var originalFileName = Path.GetFileNameWithoutExtension(httpContent.Headers?.ContentDisposition?.FileName);

            // For a served name "pkg.zip" the saved file is "pkg-" plus a new GUID plus ".zip", so
            // repeated downloads of one package get distinct paths.
            var tmpDownloadFile = Path.Combine(_InstallLocations.STORAGE_UPDATE_FOLDER, $"{originalFileName}-{Guid.NewGuid()}.zip");

            _Logger.LogInformation("Saving download to " + tmpDownloadFile);
            File.WriteAllBytes(tmpDownloadFile, await httpContent.ReadAsByteArrayAsync());
            _Logger.LogDebug("Download saved OK " + tmpDownloadFile);

            return tmpDownloadFile;
        }

        public void RemoveDownload(string path, CancellationToken ct)
        {
            _Logger.LogInformation("Removing download " + path);
            File.Delete(path);
            _Logger.LogDebug("Removed download OK " + path);
        }
    }
}
