/*
 * Supplies the fixed JSON file names that InstallLocations joins with its folders. The install and
 * edge-config files go in the shared config folder, and each settings file goes in its service's
 * config folder.
 */
using PELDARIX.Edge.Installer.Location.Definitions;

namespace PELDARIX.Edge.Installer.Location.Default
{
    public class InstallFilenames : IInstallFilenames
    {
        public string FILE_INSTALL_SETTINGS_JSON => "install.json";
        public string FILE_EDGE_CONFIG_JSON => "edge-config.json";
        public string FILE_EDGE_UI_SETTINGS_JSON => "edge-ui-settings.json";
        public string FILE_EDGE_SETTINGS_JSON => "edge-settings.json";
        public string FILE_EDGE_WRITER_SETTINGS_JSON => "edge-writer-settings.json";
        public string FILE_UPDATER_SETTINGS_JSON => "updater-settings.json";
    }
}
