/*
 * Wraps a Guid as a typed walk request ID, with equality, hash and text all taken from that Guid.
 * The implicit conversion lets a Guid be passed wherever a WalkRequestID is expected.
 */
using System;

namespace PELDARIX.Edge.Common.Walk
{
    public readonly struct WalkRequestID : System.IEquatable<WalkRequestID>
    {
        public WalkRequestID(Guid value)
        {
            Value = value;
        }

        public Guid Value { get; }

        public override bool Equals(object? obj)
        {
            // Only a boxed WalkRequestID can match; a raw Guid with the same value gives false.
            if (obj is WalkRequestID x)
            {
                return Equals(x);
            }

            return false;
        }

        public bool Equals(WalkRequestID other)
        {
            return Value.Equals(other.Value);
        }

        public override int GetHashCode()
        {
            return System.HashCode.Combine(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public static bool operator ==(WalkRequestID left, WalkRequestID right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(WalkRequestID left, WalkRequestID right)
        {
            return !(left == right);
        }

        public static implicit operator WalkRequestID(Guid value)
        {
            return new WalkRequestID(value);
        }
    }
}
