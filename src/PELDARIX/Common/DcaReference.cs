/*
 * Identifies one DCA within an account and a database by holding all three IDs as a value.
 * Equality checks account, then database, then DCA ID and stops at the first mismatch, while the
 * hash combines the same three fields so it stays consistent with equality.
 */
using System;
namespace PELDARIX.Common
{
    public readonly struct DcaReference : IEquatable<DcaReference>
    {
        public DcaReference(AccountID accountID, DatabaseID databaseID, DcaID dcaID)
        {
            AccountID = accountID;
            DatabaseID = databaseID;
            DcaID = dcaID;
        }
        public AccountID AccountID { get; }
        public DatabaseID DatabaseID { get; }
        public DcaID DcaID { get; }
        public override bool Equals(object obj)
        {
            if (obj is DcaReference c)
            {
                return Equals(c);
            }
            return false;
        }
        /// <summary>
        /// For example, two references with the same account and DCA ID but different databases are
        /// not equal, because the database check fails before the DCA ID is reached.
        /// </summary>
        public bool Equals(DcaReference other)
        {
            if (AccountID.Equals(other.AccountID))
            {
                if (DatabaseID.Equals(other.DatabaseID))
                {
                    return DcaID.Equals(other.DcaID);
                }
            }
            return false;
        }
        public override int GetHashCode()
        {
            return HashCode.Combine(AccountID, DatabaseID, DcaID);
        }
        public static bool operator ==(DcaReference left, DcaReference right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(DcaReference left, DcaReference right)
        {
            return !(left == right);
        }
    }
}
