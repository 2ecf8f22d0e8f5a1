namespace PELDARIX.ClientStore.Enums
{
    //Name Values to sync with TypeScript
    public enum SupplyReplaceLogic_Values
    {
        _NotDefined,
        SameCapacity,
        HighCapacity,
        LowCapacity,

        /// <summary>
        /// Contract variants start at 101, apart from the plain rules 1 to 3.
        /// </summary>
        ContractSameCapacity = 101,
        ContractHighCapacity = 102
    }
}
