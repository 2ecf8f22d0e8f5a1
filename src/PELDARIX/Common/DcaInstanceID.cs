/*
 * Wraps a Guid as a DCA instance identifier, compared with the Guid's == operator and hashed from
 * the same value. No conversion operator exists, so callers construct it explicitly, and EMPTY
 * supplies a shared instance wrapping Guid.Empty.
 */
using System;
using PELDARIX.BaseStore.Enums;

namespace PELDARIX.Common
{
    public readonly struct DcaInstanceID : IEquatable<DcaInstanceID>
    {
        public DcaInstanceID(Guid value)
        {
            Value = value;
        }
        public Guid Value { get; }
        public override bool Equals(object obj)
        {
            if (obj is DcaInstanceID c)
            {
                return Equals(c);
            }
            return false;
        }
        public bool Equals(DcaInstanceID other)
        {
            // Two instances are equal exactly when their Guids are, which matches how DcaID
            // compares through Guid.Equals.
            return Value == other.Value;
        }
        public override int GetHashCode()
        {
            return HashCode.Combine(Value);
        }
        public static bool operator ==(DcaInstanceID left, DcaInstanceID right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(DcaInstanceID left, DcaInstanceID right)
        {
            return !(left == right);
        }
        public override string ToString()
        {
            return Value.ToString();
        }
        public static DcaInstanceID EMPTY = new DcaInstanceID(Guid.Empty);
    }
}
