/*
 * Holds an exclusive handle on update.lck in the update storage folder; Lock opens it, and
 * ReleaseLock or Dispose closes it through the same helper.
 */
using PELDARIX.Edge.Installer.Location.Definitions;
using PELDARIX.Edge.Update.Service.Definition.Interfaces;
using Microsoft.Extensions.Logging;
using System.IO;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Update.Tools
{
    public sealed class UpdateLock : IUpdateLock, System.IDisposable
    {
        private readonly ILogger<UpdateLock> _Logger;
        private readonly IInstallLocations _InstallLocations;
        private FileStream? _FS = null;
        private readonly string _LockFile;

        public UpdateLock(ILogger<UpdateLock> logger, IInstallLocations installLocations)
        {
            _Logger = logger;
            _InstallLocations = installLocations;
            // The path is fixed at construction, so every Lock call on this instance targets the
            // same file.
            _LockFile = Path.Combine(_InstallLocations.STORAGE_UPDATE_FOLDER, "update.lck");
        }

        public Task Lock()
        {
            this._Logger.LogInformation("Locking " + _LockFile);
            // FileShare.None makes any other open of this file fail until the stream is closed,
            // and OpenOrCreate creates a missing file instead of failing.
            _FS = File.Open(_LockFile, FileMode.OpenOrCreate, FileAccess.Read, FileShare.None);
            this._Logger.LogDebug("Created UpdateLock OK");
            return Task.CompletedTask;
        }

        public Task ReleaseLock()
        {
            this._Logger.LogInformation("Releasing  " + _LockFile);
            ReleaseFileStream();
            this._Logger.LogDebug("Released UpdateLock OK");
            return Task.CompletedTask;
        }

        private void ReleaseFileStream()
        {
            // When Lock was never called, releasing or disposing does nothing.
            if (null != _FS)
            {
                _FS.Close();
                _FS.Dispose();
            }
        }

        public void Dispose()
        {
            ReleaseFileStream();
        }
    }
}
