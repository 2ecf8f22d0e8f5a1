namespace PELDARIX.ClientStore.Enums
{
    //Name Values to sync with TypeScript
    public enum Tag_Values
    {
        AllDevices = 1,
        Managed = 2,
        UnManaged = 3,
        NewDevices = 4,
        SupplyAlert = 5,
        /// <summary>
        /// UnAssigned sits far from the built-in tags 1 to 5.
        /// </summary>
        UnAssigned = 32001,
    }
}
