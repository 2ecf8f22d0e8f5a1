namespace PELDARIX.ClientStore.Enums
{
    //Name Values to sync with TypeScript
    public enum InstalledOn_Values
    {
        /// <summary>
        /// Members are numbered by position, and _NotDefined is 0, the default.
        /// </summary>
        _NotDefined,
        Server,
        Computer
    }
}
