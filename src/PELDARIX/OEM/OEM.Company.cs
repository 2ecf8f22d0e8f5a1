/*
 * Maps a brand and a name key to a company name through a nested switch. The outer switch picks
 * the brand and the inner one the key, and a key with no case breaks out to the shared
 * empty-string return. Nothing is stored between calls.
 */
namespace PELDARIX.OEM {
    public static partial class OEMHandler {
        /// <summary>
        /// Company names per brand. Both IXVEVO brands use the same values.
        /// </summary>
        public static class Company {
            #region enums

            public enum OEMName : int {
                OEMCompany = 0,
                OEMCompanyShort = 1,
            }
            #endregion enums

            /// <summary>
            /// Unknown brands use DalleVo values. A name with no case returns an empty string.
            /// </summary>
            public static string Get(OEMName name, OEMEnum oem = OEMEnum.DalleVo) {
                switch (oem) {
                    case OEMEnum.DalleVo:
                    default:
                        switch (name) {
                            case OEMName.OEMCompanyShort: return "WELTERIX";
                            case OEMName.OEMCompany: return "DalleVo";
                        }
                        break;
                    // Brands 1 and 3 return identical pairs here, while the DataCollector and
                    // Manager lookups give them different product strings.
                    case OEMEnum.HP:
                        switch (name) {
                            case OEMName.OEMCompanyShort: return "HP";
                            case OEMName.OEMCompany: return "MellaDor";
                        }
                        break;
                    case OEMEnum.NORTEVAN:
                        switch (name) {
                            case OEMName.OEMCompanyShort: return "NORTEVAN";
                            case OEMName.OEMCompany: return "NORTEVAN";
                        }
                        break;
                    case OEMEnum.HPLFP:
                        switch (name) {
                            case OEMName.OEMCompanyShort: return "HP";
                            case OEMName.OEMCompany: return "MellaDor";
                        }
                        break;
                }
                // Both keys have a case in every branch, so only an int cast to OEMName outside 0
                // and 1 reaches this line.
                return "";
            }
        }
    }
}
