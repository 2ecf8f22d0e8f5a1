/*
 * Bundles a DCA instance ID with a DCA ID; as a plain class it compares by reference, not by the
 * two IDs.
 */
using PELDARIX.BaseStore.Enums;

namespace PELDARIX.Common
{
    public class DcaIdentificaton
    {
        public DcaIdentificaton(DcaInstanceID dcaInstanceID, DcaID dcaID)
        {
            DcaInstanceID = dcaInstanceID;
            DcaID = dcaID;
        }
        public DcaInstanceID DcaInstanceID { get; }
        public DcaID DcaID { get; }
    }
}
