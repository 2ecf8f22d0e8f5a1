namespace PELDARIX.ClientStore.Enums
{
    /// <summary>
    /// Id space of the devices; DeviceID wraps it. No member is named, every id is a cast number.
    /// </summary>
    public enum Device_Values
    {
    }
}
