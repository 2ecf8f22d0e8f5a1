using PELDARIX.Common.Enums;
using PELDARIX.OEM.Definition;

namespace PELDARIX.Edge.Installer.Location.Definitions
{
    /// <summary>
    /// Combines the vendor definition with every install and storage location, so a single instance
    /// fully describes one vendor's layout on one platform.
    /// </summary>
    public interface IInstallLocations : IEdgeOEM
    {


        #region Install Location

        /// <summary>
        /// the root folder of the install (Windows 'C:\Program Files', Linux '/root/' )
        /// </summary>
        string INSTALL_ROOT_FOLDER { get; }

        /// <summary>
        /// The root of the log file folder used only during the install process.
        /// </summary>
        string TMP_INSTALL_LOG_FOLDER { get; }
        #endregion


        #region Storage Location

        /// <summary>
        /// the storage root folder used fo all internal files. During diagnostics this can be the 
        /// diagnostics dump location too (windows only)
        /// </summary>
        string STORAGE_ROOT_FOLDER { get; }

        /// <summary>
        /// the root folder for json storage for the install company
        /// </summary>
        string STORAGE_COMPANY_FOLDER { get; }

        /// <summary>
        /// the root folder for json storage for the install app
        /// </summary>
        string STORAGE_APP_FOLDER { get; }

        /// <summary>
        /// the sub folder for Logfiles
        /// </summary>
        string STORAGE_LOG_FOLDER { get; }

        /// <summary>
        /// the sub folder for cached files
        /// </summary>
        string STORAGE_CACHE_FOLDER { get; }

        /// <summary>
        /// the sub folder for downloaded updater, app and firmware updates
        /// </summary>
        string STORAGE_UPDATE_FOLDER { get; }

        /// <summary>
        /// the sub folder for temporary files
        /// </summary>
        string STORAGE_TEMP_FOLDER { get; }

        /// <summary>
        /// the sub folder for backups
        /// </summary>
        string STORAGE_BACKUP_FOLDER { get; }

        /// <summary>
        /// the sub folder for RCP files
        /// </summary>
        string STORAGE_RPC_FOLDER { get; }

        /// <summary>
        /// the sub folder for Firmware update files
        /// </summary>
        string STORAGE_FIRMWARE_FOLDER { get; }

        /// <summary>
        /// the sub folder for configuration files
        /// </summary>
        string STORAGE_CONFIG_FOLDER { get; }

        /// <summary>
        /// the sub folder for shared configuration files
        /// </summary>
        string STORAGE_CONFIG_SHARED_FOLDER { get; }

        /// <summary>
        /// the sub folder for Edge configuration files
        /// </summary>
        string STORAGE_CONFIG_EDGE_FOLDER { get; }

        /// <summary>
        /// the sub folder for EdgeUI configuration files
        /// </summary>
        string STORAGE_CONFIG_EDGE_UI_FOLDER { get; }

        /// <summary>
        /// the sub folder for EdgeWriter configuration files
        /// </summary>
        string STORAGE_CONFIG_EDGE_WRITER_FOLDER { get; }

        /// <summary>
        /// the sub folder for Updater configuration files
        /// </summary>
        string STORAGE_CONFIG_UPDATER_FOLDER { get; }

        /// <summary>
        /// the sub folder for Edge RPC Files
        /// </summary>
        string STORAGE_RPC_EDGE_FOLDER { get; }

        /// <summary>
        /// the sub folder for EdgeUI RPC Files
        /// </summary>
        string STORAGE_RPC_EDGE_UI_FOLDER { get; }

        /// <summary>
        /// the sub folder for EdgeWriter RPC Files
        /// </summary>
        string STORAGE_RPC_EDGE_WRITER_FOLDER { get; }

        /// <summary>
        /// the sub folder for Updater RPC Files
        /// </summary>
        string STORAGE_RPC_UPDATER_FOLDER { get; }

        /// <summary>
        /// the full filename of the settings file for the Updater Service
        /// </summary>
        string STORAGE_SETTINGS_UPDATER_FILE { get; }


        /// <summary>
        /// the full filename of the settings file for the Edge Service
        /// </summary>
        string STORAGE_SETTINGS_EDGE_FILE { get; }


        /// <summary>
        /// the full filename of the settings file for the EdgeUI Application
        /// </summary>
        string STORAGE_SETTINGS_EDGE_UI_FILE { get; }


        /// <summary>
        /// the full filename of the settings file for the EdgeWriter Service
        /// </summary>
        string STORAGE_SETTINGS_EDGE_WRITER_FILE { get; }


        /// <summary>
        /// the full file name for the Edge-Installer-Config JSON file
        /// </summary>
        string STORAGE_CONFIG_FILE { get; }

        /// <summary>
        /// the full filename for the Edge-Installer-Install JSON file
        /// </summary>
        string STORAGE_INSTALL_FILE { get; }

        /// <summary>
        /// the full filename for settings for Settings file (v0.4.xxx)
        /// </summary>
        string STORAGE_SETTINGS_OLD_UPDATER_FILE { get; }

        /// <summary>
        /// the full filename for settings for Settings file (v0.4.xxx)
        /// </summary>
        string STORAGE_SETTINGS_OLD_EDGE_FILE { get; }

        /// <summary>
        /// the full filename for settings for Settings file (v0.4.xxx)
        /// </summary>
        string STORAGE_SETTINGS_OLD_EDGE_UI_FILE { get; }

        /// <summary>
        /// the full file name for the Edge-Installer-Config JSON file (v0.4.xxx)
        /// </summary>
        string STORAGE_OLD_CONFIG_FILE { get; }

        /// <summary>
        /// the full filename for the Edge-Installer-Install JSON file (v0.4.xxx)
        /// </summary>
        string STORAGE_OLD_INSTALL_FILE { get; }

        /// <summary>
        /// Normal logs output to Storage system where as startup stage events are cached here
        /// 
        /// File may persists between installs.
        /// </summary>
        string STORAGE_SERVICESTARTUP_EDGE_LOG_FILE { get; }

        /// <summary>
        /// Normal logs output to Storage system where as startup stage events are cached here
        ///
        /// File may persists between installs.
        /// </summary> 
        string STORAGE_SERVICESTARTUP_EDGE_UI_LOG_FILE { get; }

        /// <summary>
        /// Normal logs output to Storage system where as startup stage events are cached here
        ///
        /// File may persists between installs.
        /// </summary> 
        string STORAGE_SERVICESTARTUP_EDGE_WRITER_LOG_FILE { get; }

        /// <summary>
        /// Normal logs output to Storage system where as startup stage events are cached here
        /// 
        /// File may persists between installs.
        /// </summary> 
        string STORAGE_SERVICESTARTUP_UPDATER_LOG_FILE { get; }
        #endregion




        /// <summary>
        /// Sets up the install folders that hang off the given path. InstallFolders falls back to
        /// INSTALL_ROOT_FOLDER when it is given an empty path.
        /// </summary>
        void InitInstallFolders(string path);

        /// <summary>
        /// Records the service details for one product and one build runtime identifier.
        /// </summary>
        void SaveServiceDetails(ProductType_Values productType_Values, BuildRID_Values buildRID);
        /// <summary>
        /// Sets up the storage folder tree that the STORAGE_ properties name.
        /// </summary>
        void InitStorage();

        /// <summary>
        /// Stores the given install key.
        /// </summary>
        void SaveInstallKey(string installKey);

        /// <summary>
        /// Moves one product's settings from the older file locations (the STORAGE_..._OLD_
        /// properties) to the current ones.
        /// </summary>
        void MigrateTo_v04_Settings(ProductType_Values productType_Values);
    }
}
