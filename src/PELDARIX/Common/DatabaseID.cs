/*
 * Wraps a Database_Values enum value as a database identifier that is compared, hashed and printed
 * by that value alone. An implicit conversion lets callers pass enum members directly, and EMPTY
 * gives a shared instance wrapping Database_Values.EMPTY.
 */
using System;
using PELDARIX.BaseStore.Enums;

namespace PELDARIX.Common
{
    public readonly struct DatabaseID : IEquatable<DatabaseID>
    {
        public DatabaseID(Database_Values value)
        {
            Value = value;
        }
        public Database_Values Value { get; }
        /// <summary>
        /// Returns false for anything but a boxed DatabaseID, including a boxed Database_Values.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is DatabaseID c)
            {
                return Equals(c);
            }
            return false;
        }
        public bool Equals(DatabaseID other)
        {
            return Value == other.Value;
        }
        public override int GetHashCode()
        {
            return HashCode.Combine(Value);
        }
        public static bool operator ==(DatabaseID left, DatabaseID right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(DatabaseID left, DatabaseID right)
        {
            return !(left == right);
        }
        public static implicit operator DatabaseID(Database_Values value)
        {
            return new DatabaseID(value);
        }
        public override string ToString()
        {
            return Value.ToString();
        }
        /// <summary>
        /// Equal by value to any DatabaseID built from Database_Values.EMPTY, so comparisons
        /// against it need not use this exact field.
        /// </summary>
        public static DatabaseID EMPTY = new DatabaseID(Database_Values.EMPTY);
    }
}
