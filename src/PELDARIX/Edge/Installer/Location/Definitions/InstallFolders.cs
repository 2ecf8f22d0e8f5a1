using PELDARIX.Common.Enums;
using PELDARIX.OEM.Definition;
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace PELDARIX.Edge.Installer.Location.Definitions
{

    /// <summary>
    /// A class used for accessing the dynamic file information for Edge Install. It is used by
    /// the Install, EdgeUI and the tests to ensure they all access the same locations and naming definitions.
    /// </summary>
    public class InstallFolders
    {
        #region Init

        /// <summary>
        /// Supplies the vendor sub-folder names and executable names. All paths below are built
        /// from it on demand and are never cached.
        /// </summary>
        private readonly IInstallLocations _InstallLocations;

        /// <summary>
        /// A null or empty basePath falls back to the vendor's INSTALL_ROOT_FOLDER. Any other value
        /// is used exactly as given, so tests can point the layout at a scratch folder.
        /// </summary>
        public InstallFolders(IInstallLocations installLocations, string basePath)
        {
            _InstallLocations = installLocations;

            // IsNullOrEmpty treats null and "" alike, but a path made only of whitespace is kept
            // as given.
            if(string.IsNullOrEmpty(basePath))
            {
                this.BasePath = _InstallLocations.INSTALL_ROOT_FOLDER;
            }
            else
            {
                this.BasePath = basePath;
            }
        }
        #endregion Init



        #region Install Folders

        /// <summary>
        /// the base path of all installs
        /// </summary>
        public string BasePath { get; }

        /// <summary>
        /// the folder for the company install (all companies)
        /// </summary>
        public string InstallCompanyFolder => Path.Combine(BasePath, _InstallLocations.CommonApplicationDataSubDir);

        /// <summary>
        /// the folder for the installer executable (all companies)
        /// </summary>
        public string InstallInstallerFolder => Path.Combine(InstallCompanyFolder, _InstallLocations.InstallerSubFolder);

        /// <summary>
        /// the folder for the updater executable (all companies)
        /// </summary>
        public string InstallUpdateFolder => Path.Combine(InstallCompanyFolder, _InstallLocations.UpdaterSubFolder);

        /// <summary>
        /// the folder for the Edge Service executable (all companies)
        /// </summary>
        public string InstallAppFolder => Path.Combine(InstallCompanyFolder, _InstallLocations.EdgeSubFolder);

        /// <summary>
        /// the folder for the EdgeUI Service executable (all companies)
        /// </summary>
        public string InstallAppUiFolder => Path.Combine(InstallCompanyFolder, _InstallLocations.EdgeUiSubFolder);

        /// <summary>
        /// the folder for the EdgeWriter Service executable (all companies)
        /// </summary>
        public string InstallAppWriterFolder => Path.Combine(InstallCompanyFolder, _InstallLocations.EdgeWriterSubFolder);

        #endregion Install Folders


        #region Install Folder for Product Type

        /// <summary>
        /// Retrieve the service installation folder for the given product Type
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        public string GetInstallPathFor(ProductType_Values product) => product switch
        {
            ProductType_Values.Updater => InstallUpdateFolder,
            ProductType_Values.Edge => InstallAppFolder,
            ProductType_Values.EdgeUi => InstallAppUiFolder,
            ProductType_Values.EdgeWriter => InstallAppWriterFolder,
            _ => string.Empty
        };

        #endregion Install Folder for Product Type

        /// <summary>
        /// retrieve the full path and filename for the service file for the given product type
        /// </summary>
        public string GetServiceExePathFor(ProductType_Values product)
        {
            // Only Windows gets the ".exe" suffix. On other platforms the executable name is used
            // exactly as the vendor gives it.
            var extension = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? ".exe" : string.Empty;

            // Joins the product's install folder with its executable name, e.g.
            // "<BasePath>/<company>/<updater>/<UpdaterServiceExe>.exe" on Windows. An unknown
            // product returns an empty string and is never combined into a path.
            var path = product switch
            {
                ProductType_Values.Updater => Path.Combine(GetInstallPathFor(product), _InstallLocations.UpdaterServiceExe + extension),
                ProductType_Values.Edge => Path.Combine(GetInstallPathFor(product), _InstallLocations.EdgeServiceExe + extension),
                ProductType_Values.EdgeUi => Path.Combine(GetInstallPathFor(product), _InstallLocations.EdgeUiServiceExe + extension),
                ProductType_Values.EdgeWriter => Path.Combine(GetInstallPathFor(product), _InstallLocations.EdgeWriterServiceExe + extension),
                _ => string.Empty
            };

            return path;

        }
    }
}
