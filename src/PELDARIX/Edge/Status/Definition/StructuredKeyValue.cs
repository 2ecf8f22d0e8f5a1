/*
 * Immutable string key/value pair with value equality on both parts, used as the structured keys
 * inside StatusDetail.
 */
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Status.Definition
{
    public class StructuredKeyValue : IEquatable<StructuredKeyValue>
    {
        public StructuredKeyValue(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; }
        public string Value { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as StructuredKeyValue);
        }

        public bool Equals(StructuredKeyValue other)
        {
            // Ordinal and case-sensitive: ("Id","1") and ("id","1") are unequal, while two pairs
            // with null keys and equal values are equal.
            return other != null &&
                   Key == other.Key &&
                   Value == other.Value;
        }

        public override int GetHashCode()
        {
            // Null strings hash without error, so pairs with null parts can still sit in hashed
            // collections.
            return HashCode.Combine(Key, Value);
        }

        public static bool operator ==(StructuredKeyValue left, StructuredKeyValue right)
        {
            // Null-aware comparison: two nulls are equal, and a null against any pair is unequal.
            return EqualityComparer<StructuredKeyValue>.Default.Equals(left, right);
        }

        public static bool operator !=(StructuredKeyValue left, StructuredKeyValue right)
        {
            return !(left == right);
        }
    }
}
