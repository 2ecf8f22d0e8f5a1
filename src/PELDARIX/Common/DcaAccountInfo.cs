/*
 * Holds a database and account pair as raw enum values; as a class without equality overrides, two
 * instances holding the same values are not equal.
 */
using PELDARIX.BaseStore.Enums;

namespace PELDARIX.Common
{
    public class DcaAccountInfo
    {
        public DcaAccountInfo(Database_Values databaseID, Account_Values accountID)
        {
            DatabaseID = databaseID;
            AccountID = accountID;
        }
        public Database_Values DatabaseID { get; }
        public Account_Values AccountID { get; }
    }
}
