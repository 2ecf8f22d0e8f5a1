namespace PELDARIX.Edge.Installer.Location.Definitions
{
    /// <summary>
    /// Bare file names of the per-service startup logs. These files are kept apart from the normal
    /// storage logs and may remain after a reinstall.
    /// </summary>
    public interface IServiceStartupLogFilenames
    {
        /// <summary>
        /// Normal logs output to Storage system where as startup stage events are cached here
        /// 
        /// File may persists between installs.
        /// </summary>
        string FILE_EDGE_SERVICE_STARTUP_LOG { get; }



        /// <summary>
        /// Normal logs output to Storage system where as startup stage events are cached here
        ///
        /// File may persists between installs.
        /// </summary> 
        string FILE_EDGE_UI_SERVICE_STARTUP_LOG { get; }


        /// <summary>
        /// Normal logs output to Storage system where as startup stage events are cached here
        ///
        /// File may persists between installs.
        /// </summary> 
        string FILE_EDGE_WRITER_SERVICE_STARTUP_LOG { get; }


        /// <summary>
        /// Normal logs output to Storage system where as startup stage events are cached here
        /// 
        /// File may persists between installs.
        /// </summary> 
        string FILE_UPDATER_SERVICE_STARTUP_LOG { get; }
    }
}
