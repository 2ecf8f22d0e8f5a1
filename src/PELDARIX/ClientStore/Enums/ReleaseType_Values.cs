namespace PELDARIX.ClientStore.Enums
{
    //Name Values to sync with TypeScript
    public enum ReleaseType_Values
    {
        _NotDefined,

        /// <summary>
        /// These share their numbers with UpdaterRing_Values, Dev 10 through Slow 50.
        /// </summary>
        Dev = 10,
        Internal = 20,

        Fast = 30,
        Normal = 40,
        Slow = 50
    }
}
