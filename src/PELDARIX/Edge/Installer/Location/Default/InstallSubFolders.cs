/*
 * Supplies the fixed folder names that InstallLocations joins under the app storage folder. Config
 * also holds Shared and one folder per service, and Rpc holds one folder per service.
 */
using PELDARIX.Edge.Installer.Location.Definitions;

namespace PELDARIX.Edge.Installer.Location.Default
{
    public class InstallSubFolders : IInstallSubFolders
    {
        public string FOLDER_LOGFILES => "LogFiles";
        public string FOLDER_CACHE => "Cache";
        public string FOLDER_UPDATES => "Updates";
        public string FOLDER_TEMP => "Temp";
        public string FOLDER_BACKUP => "Backup";
        public string FOLDER_CONFIG => "Config";
        public string FOLDER_SHARED => "Shared";
        public string FOLDER_RPC => "Rpc";
        public string FOLDER_FIRMWARE => "Firmware";
    }
}
