using System;

namespace PELDARIX.ClientStore.Enums
{
    //Name Values to sync with TypeScript
    public enum CollectMode_Values
    {
        /// <summary>
        /// DefaultPrinters is implicitly 0. The obsolete CollectAll is pinned to the same 0, so old
        /// stored values still read as DefaultPrinters.
        /// </summary>
        DefaultPrinters,
        [Obsolete("Use DefaultPrinters instead", true)]
        CollectAll = 0,  //this is actually "DefaultPrinters"

        HP_LFP_Devices = 1,

        /// <summary>
        /// HP_Devices takes 2 and the next members take 3 and 4 from their position. Inserting a
        /// member above shifts them.
        /// </summary>
        HP_Devices,
        DefaultPrinters_AndBasicLabelPrinters,
        LabelPrinters
    }
}
