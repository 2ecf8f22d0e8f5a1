namespace PELDARIX.Edge.Installer.Location.Definitions
{
    /// <summary>
    /// Bare file names of the settings files. The full storage paths for these files come from
    /// IInstallLocations.
    /// </summary>
    public interface IInstallFilenames
    {


        /// <summary>
        /// When the Installer first starts an Install, the settings used to complete the install.
        /// </summary>
        string FILE_INSTALL_SETTINGS_JSON { get; }

        /// <summary>
        /// The Installer uses the settings in settings provided in this files to populate the 
        /// Edge, EdgeUI, EdgeWriter and Updaer settings files and to manage OEM differences.
        /// </summary>
        string FILE_EDGE_CONFIG_JSON { get; }

        /// <summary>
        /// the file holding the settings used by the EdgeUI Application. This file is a one off (one instance across all services)
        /// </summary>
        string FILE_EDGE_UI_SETTINGS_JSON { get; }

        /// <summary>
        /// the file holding the settings used by the Edge Service. This file contains default settings appropriate for the service.
        /// </summary>
        string FILE_EDGE_SETTINGS_JSON { get; }

        /// <summary>
        /// the file holding the settings used by the EdgeWriter Service. This file contains default settings appropriate for the service.
        /// </summary>
        string FILE_EDGE_WRITER_SETTINGS_JSON { get; }

        /// <summary>
        /// the file holding the settings used by the Updater Service. This file contains default settings appropriate for the service.
        /// </summary>
        string FILE_UPDATER_SETTINGS_JSON { get; }
    }
}
