namespace PELDARIX.ClientStore.Enums
{
    //Name Values to sync with TypeScript
    public enum LogSeverity_Values
    {
        /// <summary>
        /// Members are ordered from least to most severe, so comparisons by value work. None is the
        /// highest value.
        /// </summary>
        Trace,
        Debug,
        Information,
        Warning,
        Error,
        Critical,
        None
    }
}
