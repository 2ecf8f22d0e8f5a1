namespace PELDARIX.ClientStore.Enums
{
    //Name Values to sync with TypeScript
    public enum OnlineStatus_Values
    {
        _NotDefined,
        Offline,
        OfflineDuringCollection,
        /// <summary>
        /// Online is pinned to 10, apart from the offline states 1 and 2.
        /// </summary>
        Online = 10
    }
}
