namespace PELDARIX.ClientStore.Enums
{
    //Name Values to sync with TypeScript
    public enum EmailRecipientType_Values
    {
        /// <summary>
        /// Members are numbered by position, and _NotDefined is 0, the default for an unset type.
        /// </summary>
        _NotDefined,
        To,
        Cc,
        Bcc
    }
}
