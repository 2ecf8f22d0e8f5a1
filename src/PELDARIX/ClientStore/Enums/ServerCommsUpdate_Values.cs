namespace PELDARIX.ClientStore.Enums
{
    //Name Values to sync with TypeScript
    public enum ServerCommsUpdate_Values
    {
        /// <summary>
        /// Values are positional from 0. Append new areas at the end so existing numbers stay the
        /// same.
        /// </summary>
        _NotDefined,

        StayAlive,
        DataReceiver,

        Authentication,
        Ranges,
        Config,
        Update,
        Logger,
        Ui,
        Status,
        Firmware
    }
}
