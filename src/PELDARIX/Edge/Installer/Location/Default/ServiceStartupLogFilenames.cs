/*
 * Supplies the fixed startup log file names, one for each of the four services, which
 * InstallLocations places in its common log folder.
 */
using PELDARIX.Edge.Installer.Location.Definitions;

namespace PELDARIX.Edge.Installer.Location.Default
{
    public class ServiceStartupLogFilenames : IServiceStartupLogFilenames
    {
        public string FILE_EDGE_SERVICE_STARTUP_LOG => "edge-service-startup.log";
        public string FILE_EDGE_UI_SERVICE_STARTUP_LOG => "edge-ui-service-startup.log";
        public string FILE_UPDATER_SERVICE_STARTUP_LOG => "updater-service-startup.log";
        public string FILE_EDGE_WRITER_SERVICE_STARTUP_LOG => "edge-writer-service-startup.log";
    }
}
