/*
 * Identifies one supply counter by a SupplyCounter_Values kind plus a SupplyIndex_Values index.
 * The same kind at two indexes gives two distinct IDs, and equality, hashing and text all use both
 * parts.
 */
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common
{
    public readonly struct SupplyCounterID : System.IEquatable<SupplyCounterID>
    {
        public SupplyCounterID(PELDARIX.BaseStore.Enums.SupplyCounter_Values value, PELDARIX.BaseStore.Enums.SupplyIndex_Values index)
        {
            Value = value;
            Index = index;
        }
        public PELDARIX.BaseStore.Enums.SupplyCounter_Values Value { get; }
        public PELDARIX.BaseStore.Enums.SupplyIndex_Values Index { get; }
        public override bool Equals(object? obj)
        {
            if (obj is SupplyCounterID value)
                return Equals(value);
            return false;
        }
        /// <summary>
        /// The index is compared only when the kinds match.
        /// </summary>
        public bool Equals(SupplyCounterID other)
        {
            return Value == other.Value
            && Index == other.Index;
        }
        public override int GetHashCode()
        {
            return System.HashCode.Combine(Value, Index);
        }
        /// <summary>
        /// Prints the kind followed by the index in brackets. Each part shows its enum name, or its
        /// number when the enum has no member for it.
        /// </summary>
        public override string ToString()
        {
            return $"{Value}[{Index}]";
        }
        public static bool operator ==(SupplyCounterID left, SupplyCounterID right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(SupplyCounterID left, SupplyCounterID right)
        {
            return !(left == right);
        }
    }
}
