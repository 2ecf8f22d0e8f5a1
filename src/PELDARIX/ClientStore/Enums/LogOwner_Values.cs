namespace PELDARIX.ClientStore.Enums
{
    //Name Values to sync with TypeScript
    public enum LogOwner_Values
    {
        /// <summary>
        /// Members are numbered by position. Reordering them changes the stored values.
        /// </summary>
        _NotDefined,

        User,
        SystemPublic,
        SystemPrivate
    }
}
