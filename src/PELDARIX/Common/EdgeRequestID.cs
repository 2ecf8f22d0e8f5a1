/*
 * Wraps a Guid as an edge request identifier that is compared, hashed and printed by that Guid.
 * There is no conversion operator or EMPTY field, so each value is built explicitly from a Guid.
 */
using System;

namespace PELDARIX.Common
{
    public readonly struct EdgeRequestID : IEquatable<EdgeRequestID>
    {
        public EdgeRequestID(Guid value)
        {
            Value = value;
        }
        public Guid Value { get; }
        public override bool Equals(object obj)
        {
            if (obj is EdgeRequestID c)
            {
                return Equals(c);
            }
            return false;
        }
        public bool Equals(EdgeRequestID other)
        {
            // Guid.Equals compares the full value, so two IDs are equal exactly when their Guids
            // are.
            return Value.Equals(other.Value);
        }
        public override int GetHashCode()
        {
            return HashCode.Combine(Value);
        }
        public static bool operator ==(EdgeRequestID left, EdgeRequestID right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(EdgeRequestID left, EdgeRequestID right)
        {
            return !(left == right);
        }
        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
