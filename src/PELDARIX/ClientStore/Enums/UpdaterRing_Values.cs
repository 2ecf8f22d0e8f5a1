namespace PELDARIX.ClientStore.Enums
{
    //Name Values to sync with TypeScript
    public enum UpdaterRing_Values
    {
        _NotDefined,
        /// <summary>
        /// These numbers match ReleaseType_Values, 10 through 50.
        /// </summary>
        Dev = 10,
        Interal = 20,
        Fast = 30,
        Normal = 40,
        Slow = 50
    }
}
