namespace PELDARIX.Edge.Installer.Location.Definitions
{
    /// <summary>
    /// Sub-folder name parts that are joined onto the storage root to build the STORAGE_ folder
    /// paths.
    /// </summary>
    public interface IInstallSubFolders
    {
        /// <summary>
        /// the Log File sub path off the storage root
        /// </summary>
        string FOLDER_LOGFILES { get; }

        /// <summary>
        /// the cache sub - folder path off the storage root
        /// </summary>
        string FOLDER_CACHE { get; }

        /// <summary>
        ///  the update download sub-folder portion of the storage path
        /// </summary>
        string FOLDER_UPDATES { get; }

        /// <summary>
        /// the temporary file sub-folder portion of the storage path
        /// </summary>
        string FOLDER_TEMP { get; }

        /// <summary>
        /// the backup file sub-folder portion of the storage path
        /// </summary>
        string FOLDER_BACKUP { get; }

        /// <summary>
        /// the confgiuration file sub-folder portion of the storage path
        /// </summary>
        string FOLDER_CONFIG { get; }

        /// <summary>
        /// the shared configuration file sub-folder portion of the storage path
        /// </summary>
        string FOLDER_SHARED { get; }

        /// <summary>
        /// the rpc file sub-folder portion of the storage path
        /// </summary>
        string FOLDER_RPC { get; }

        /// <summary>
        /// the firmware download file sub-folder portion of the storage path
        /// </summary>
        string FOLDER_FIRMWARE { get; }
    }
}
