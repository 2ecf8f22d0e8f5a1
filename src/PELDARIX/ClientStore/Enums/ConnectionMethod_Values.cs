namespace PELDARIX.ClientStore.Enums
{
    //Name Values to sync with TypeScript
    public enum ConnectionMethod_Values
    {
        /// <summary>
        /// Members are numbered by position, with _NotDefined as 0 and the default. Keep the order
        /// so stored and TypeScript values still match.
        /// </summary>
        _NotDefined,
        IPv4,
        IPv6,
        Hostname
    }
}
