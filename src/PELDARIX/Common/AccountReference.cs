/*
 * Pairs an account with the database it belongs to and treats the two together as one value key.
 * Two references are equal only when both IDs match, and the hash combines both so it agrees with
 * that equality.
 */
using System;

namespace PELDARIX.Common
{
    public readonly struct AccountReference : IEquatable<AccountReference>
    {
        public AccountReference(AccountID accountID, DatabaseID databaseID)
        {
            AccountID = accountID;
            DatabaseID = databaseID;
        }
        public AccountID AccountID { get; }
        /// <summary>
        /// Casts the wrapped enum to its underlying int, so an Account_Values member defined as 7
        /// yields 7.
        /// </summary>
        public int AccountIDAsInt { get => (int)AccountID.Value; }
        public DatabaseID DatabaseID { get; }
        public override bool Equals(object obj)
        {
            if (obj is AccountReference c)
            {
                return Equals(c);
            }
            return false;
        }
        public bool Equals(AccountReference other)
        {
            // The account is compared first and the database only when the accounts match, which
            // gives the same result as checking both.
            if (AccountID.Equals(other.AccountID))
            {
                return DatabaseID.Equals(other.DatabaseID);
            }
            return false;
        }
        public override int GetHashCode()
        {
            return HashCode.Combine(AccountID, DatabaseID);
        }
        public static bool operator ==(AccountReference left, AccountReference right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(AccountReference left, AccountReference right)
        {
            return !(left == right);
        }
        public static AccountReference EMPTY = new AccountReference(AccountID.EMPTY, DatabaseID.EMPTY);
    }
}
