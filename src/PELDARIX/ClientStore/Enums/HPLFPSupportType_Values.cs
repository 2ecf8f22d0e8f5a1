namespace PELDARIX.ClientStore.Enums
{
    //Name Values to sync with TypeScript
    public enum HPLFPSupportType_Values
    {
        /// <summary>
        /// -1 marks no assignment, so the default 0 is already a real specialist type.
        /// </summary>
        NotAssigned = -1,

        DesignjetProductionSpecialist = 0,
        DesignjetSpecialist = 1,
        HP_PBM = 2
    }
}
