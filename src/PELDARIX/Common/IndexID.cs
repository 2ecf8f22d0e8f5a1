/*
 * Wraps an Index_Values enum value as an index identifier that is compared, hashed and printed by
 * that value. Besides the implicit conversions from the enum and from int, it defines ++ so
 * callers can step from one index number to the next.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using PELDARIX.BaseStore.Enums;

namespace PELDARIX.Common
{
    public readonly struct IndexID : IEquatable<IndexID>
    {
        public IndexID(Index_Values value)
        {
            Value = value;
        }
        public Index_Values Value { get; }
        
        public override bool Equals(object obj)
        {
            if (obj is IndexID c)
            { 
                return Equals(c);
            }

            return false;
        }

        public bool Equals([AllowNull] IndexID other)
        {
            return Value == other.Value;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Value);
        }

        public static bool operator ==(IndexID left, IndexID right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(IndexID left, IndexID right)
        {
            return !(left == right);
        }

        public static implicit operator IndexID(Index_Values value)
        {
            return new IndexID(value);
        }

        public static implicit operator IndexID(int value)
        {
            return new IndexID((Index_Values)value);
        }

        public override string ToString() => Value.ToString();

        /// <summary>
        /// Adds one to the underlying int and casts back, so an index of 3 becomes 4; the result
        /// need not be a defined Index_Values member. Since the struct is readonly, ++ on a
        /// variable assigns the new value rather than changing the old one.
        /// </summary>
        public static IndexID operator ++(IndexID left)
        {
            return new IndexID((Index_Values)((Int32) left.Value + 1));
        }
    }
}
