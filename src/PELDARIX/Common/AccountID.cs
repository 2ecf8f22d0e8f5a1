/*
 * Wraps an Account_Values enum value in its own struct so account identifiers stay distinct from
 * other enum-backed IDs. Equality, hashing and text all come from the one wrapped value, and an
 * implicit conversion lets enum members be passed wherever an AccountID is expected.
 */
using System;
using PELDARIX.BaseStore.Enums;

namespace PELDARIX.Common
{
    public readonly struct AccountID : IEquatable<AccountID>
    {
        public AccountID(Account_Values value)
        {
            Value = value;
        }
        public Account_Values Value { get; }
        /// <summary>
        /// Only a boxed AccountID can match; a boxed raw Account_Values returns false even though
        /// an implicit conversion exists.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is AccountID c)
            {
                return Equals(c);
            }
            return false;
        }
        public bool Equals(AccountID other)
        {
            return Value == other.Value;
        }
        public override int GetHashCode()
        {
            return HashCode.Combine(Value);
        }
        public static bool operator ==(AccountID left, AccountID right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(AccountID left, AccountID right)
        {
            return !(left == right);
        }
        public static implicit operator AccountID(Account_Values value)
        {
            return new AccountID(value);
        }
        public override string ToString()
        {
            return Value.ToString();
        }
        public static AccountID EMPTY = new AccountID(Account_Values.EMPTY);
    }
}
