/*
 * Wraps a Guid as a DCA identifier with equality, hashing and ToString all taken from the Guid.
 * Unlike the enum-backed IDs it has no implicit conversion, so a Guid must be wrapped explicitly
 * through the constructor.
 */
using System;
using PELDARIX.BaseStore.Enums;

namespace PELDARIX.Common
{
    public readonly struct DcaID : IEquatable<DcaID>
    {
        public DcaID(Guid value)
        {
            Value = value;
        }
        public Guid Value { get; }
        public override bool Equals(object obj)
        {
            if (obj is DcaID c)
            {
                return Equals(c);
            }
            return false;
        }
        public bool Equals(DcaID other)
        {
            return Value.Equals(other.Value);
        }
        public override int GetHashCode()
        {
            return HashCode.Combine(Value);
        }
        public static bool operator ==(DcaID left, DcaID right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(DcaID left, DcaID right)
        {
            return !(left == right);
        }
        public override string ToString()
        {
            return Value.ToString();
        }
        /// <summary>
        /// A shared instance wrapping Guid.Empty; it is compared by value like any other DcaID.
        /// </summary>
        public static DcaID EMPTY = new DcaID(Guid.Empty);
    }
}
