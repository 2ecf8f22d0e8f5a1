namespace PELDARIX.ClientStore.Enums
{
    //Name Values to sync with TypeScript
    public enum NewDeviceBehavior_Values
    {
        /// <summary>
        /// Managed is 0, so an unset value defaults to Managed.
        /// </summary>
        Managed,
        UnManaged,
        UnAssigned
    }
}
