/*
 * Identifies a status by a Guid, wrapped in a struct. It compares, hashes and prints by that Guid
 * and cannot be passed where another ID type is expected.
 */
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common
{
    public readonly struct StatusID : System.IEquatable<StatusID>
    {
        public StatusID(System.Guid value)
        {
            Value = value;
        }
        public System.Guid Value { get; }
        public override bool Equals(object? obj)
        {
            if (obj is StatusID value)
                return Equals(value);
            return false;
        }
        public bool Equals(StatusID other)
        {
            return Value.Equals(other.Value);
        }
        public override int GetHashCode()
        {
            return System.HashCode.Combine(Value);
        }
        public static bool operator ==(StatusID left, StatusID right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(StatusID left, StatusID right)
        {
            return !(left == right);
        }

        /// <summary>
        /// EMPTY wraps Guid.Empty, so it also equals default(StatusID), whose Guid field starts
        /// zero-initialised.
        /// </summary>
        public static StatusID EMPTY = new StatusID(System.Guid.Empty);

        /// <summary>
        /// Guid.ToString() gives the standard hyphenated 32-digit form.
        /// </summary>
        public override string? ToString()
        {
            return Value.ToString();
        }
    }
}
