/*
 * A typed wrapper around a Mib_Values enum value. It compares and hashes by that value and can be
 * created implicitly from the enum or from a raw int.
 */
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common
{
    public readonly struct MibID : System.IEquatable<MibID>
    {
        public MibID(PELDARIX.BaseStore.Enums.Mib_Values value)
        {
            Value = value;
        }
        public PELDARIX.BaseStore.Enums.Mib_Values Value { get; }
        public override bool Equals(object? obj)
        {
            if (obj is MibID value)
                return Equals(value);
            return false;
        }
        public bool Equals([AllowNull] MibID other)
        {
            return Value == other.Value;
        }
        public override int GetHashCode()
        {
            return System.HashCode.Combine(Value);
        }
        public static bool operator ==(MibID left, MibID right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(MibID left, MibID right)
        {
            return !(left == right);
        }
        public static implicit operator MibID(BaseStore.Enums.Mib_Values value) => new(value);
        /// <summary>
        /// The int is cast straight to the enum with no check. For example, MibID m = 7 gives Value
        /// 7 whether or not the enum defines a member for it.
        /// </summary>
        public static implicit operator MibID(int value) => new((BaseStore.Enums.Mib_Values)value);

        /// <summary>
        /// Prints the enum member name, or the digits when no member matches.
        /// </summary>
        public override string? ToString()
        {
            return Value.ToString();
        }
    }
}
