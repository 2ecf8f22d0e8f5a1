/*
 * Answers install queries from a JSON install file, reloading it whenever its last-write time
 * differs from the one recorded at the last reload. The constructor loads the file once, and each
 * query calls CheckFile before reading the cached configuration, so edits to the file are seen on
 * the next query.
 */
using PELDARIX.Edge.Install.Definitions.Configuration;
using PELDARIX.Edge.Install.Definitions.Interfaces;
using PELDARIX.Edge.Installer.Location.Definitions;
using WELTERIX.Tools.Serialization.Definition;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Install.Tools
{
    public class InstallInfoService3 : IInstallInfoService
    {
        private readonly IInstallLocations _InstallLocations;
        private readonly IJsonSerializer _JsonSerializer;
        /// <summary>
        /// Resolved once from the install locations; later queries always use this path.
        /// </summary>
        private readonly string _InstallConfigFile;
        private InstallConfig _InstallConfig;
        /// <summary>
        /// Null until CheckFile first reloads, which means the first query reads the file again
        /// even though the constructor already loaded it.
        /// </summary>
        private DateTime? _LastWrite;
        private readonly SemaphoreSlim _SemaphoreSlim = new SemaphoreSlim(1, 1);

        public InstallInfoService3(IInstallLocations installLocations, IJsonSerializer jsonSerializer)
        {
            _InstallLocations = installLocations;
            _JsonSerializer = jsonSerializer;
            _InstallConfigFile = _InstallLocations.STORAGE_INSTALL_FILE;
            _InstallConfig = LoadInstallConfig(_InstallConfigFile);
        }

        public Task<List<InstallDetail>> GetAllInstalled()
        {
            CheckFile(_InstallConfigFile);
            return Task.FromResult(_InstallConfig.Installs);
        }

        public Task<InstallDetail> GetInstallDetail(Common.Enums.ProductType_Values productType)
        {
            CheckFile(_InstallConfigFile);
            return Task.FromResult(_InstallConfig.Installs.FirstOrDefault(p => p.Product == productType));
        }

        private DateTime GetLastWrite(string fileName)
        {
            // For a missing file this returns a fixed placeholder time rather than throwing, so a
            // file that stays missing is not reloaded on every call.
            return File.GetLastWriteTimeUtc(fileName);
        }

        private void CheckFile(string fileName)
        {
            var fileLastWrite = GetLastWrite(fileName);
            // Equal times skip the reload, so an edit that leaves the write time unchanged is not
            // picked up.
            if (_LastWrite.HasValue && _LastWrite == fileLastWrite)
            {
                return;
            }

            // Serialises reloads so two callers never deserialize the file at once. The timestamp
            // is taken only once the file is read, so a failed or running reload is not skipped.
            _SemaphoreSlim.Wait();
            try
            {
                _InstallConfig = LoadInstallConfig(fileName);
                _LastWrite = fileLastWrite;
            }
            finally
            {
                _SemaphoreSlim.Release();
            }
        }

        private InstallConfig LoadInstallConfig(string fileName)
        {
            // A missing file yields the InstallConfig of a fresh wrapper instead of throwing.
            return (File.Exists(fileName) ? _JsonSerializer.Deserialize<InstallConfigWrapper>(File.ReadAllText(fileName)) : new InstallConfigWrapper()).InstallConfig;
        }
    }
}
