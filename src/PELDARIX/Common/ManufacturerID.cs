/*
 * Wraps a Manufacturer_Values enum value in its own struct, so it cannot be mixed up with other
 * enum-based IDs. Implicit conversions from the enum and from int keep construction short.
 */
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common
{
    public readonly struct ManufacturerID : System.IEquatable<ManufacturerID>
    {
        public ManufacturerID(PELDARIX.BaseStore.Enums.Manufacturer_Values value)
        {
            Value = value;
        }
        public PELDARIX.BaseStore.Enums.Manufacturer_Values Value { get; }
        public override bool Equals(object? obj)
        {
            if (obj is ManufacturerID value)
                return Equals(value);
            return false;
        }
        /// <summary>
        /// Equality is a plain enum comparison. default(ManufacturerID) wraps enum value 0.
        /// </summary>
        public bool Equals([AllowNull] ManufacturerID other)
        {
            return Value == other.Value;
        }
        public override int GetHashCode()
        {
            return System.HashCode.Combine(Value);
        }
        public static bool operator ==(ManufacturerID left, ManufacturerID right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(ManufacturerID left, ManufacturerID right)
        {
            return !(left == right);
        }
        /// <summary>
        /// Any int converts without a range check. A number with no named enum member is kept as it
        /// is, and ToString then prints the number.
        /// </summary>
        public static implicit operator ManufacturerID(int value) => new((BaseStore.Enums.Manufacturer_Values)value);
        public static implicit operator ManufacturerID(BaseStore.Enums.Manufacturer_Values value) => new(value);

        public override string? ToString()
        {
            return Value.ToString();
        }
    }
}
