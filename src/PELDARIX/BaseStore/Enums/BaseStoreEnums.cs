namespace PELDARIX.BaseStore.Enums
{
    // Id spaces of the base store; the typed ids of PELDARIX.Common wrap them. Only the
    // members that the code names are declared, every other id is a cast number.

    public enum Account_Values
    {
        EMPTY
    }

    public enum Database_Values
    {
        EMPTY
    }

    public enum Counter_Values
    {
        _NotDefined,

        CLICK_MONO,
        CLICK_COLOR
    }

    public enum Information_Values
    {
        _NotDefined,

        SERIAL
    }

    public enum DeviceType_Values { }

    public enum Index_Values { }

    public enum Manufacturer_Values { }

    public enum Mib_Values { }

    public enum PrinterDef_Values { }

    public enum SupplyCounter_Values { }

    public enum SupplyIndex_Values { }

    public enum SupplyInformation_Values { }

    public enum SupplyDef_Values { }

    public enum SupplyDefMap_Values { }

    public enum SupplyLevelPattern_Values { }

    public enum Time_Values { }
}
