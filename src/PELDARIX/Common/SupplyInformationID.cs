/*
 * A typed ID made of a SupplyInformation_Values value plus a SupplyIndex_Values index, compared,
 * hashed and printed together. It mirrors SupplyCounterID but uses a different enum for the value,
 * so the two types cannot be swapped.
 */
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common
{
    public readonly struct SupplyInformationID : System.IEquatable<SupplyInformationID>
    {
        public SupplyInformationID(PELDARIX.BaseStore.Enums.SupplyInformation_Values value, PELDARIX.BaseStore.Enums.SupplyIndex_Values index)
        {
            Value = value;
            Index = index;
        }
        public PELDARIX.BaseStore.Enums.SupplyInformation_Values Value { get; }
        public PELDARIX.BaseStore.Enums.SupplyIndex_Values Index { get; }
        public override bool Equals(object? obj)
        {
            if (obj is SupplyInformationID value)
                return Equals(value);
            return false;
        }
        /// <summary>
        /// Equal only when both the value and the index agree, and GetHashCode mixes the same two
        /// fields.
        /// </summary>
        public bool Equals(SupplyInformationID other)
        {
            return Value == other.Value
            && Index == other.Index;
        }
        public override int GetHashCode()
        {
            return System.HashCode.Combine(Value, Index);
        }
        public static bool operator ==(SupplyInformationID left, SupplyInformationID right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(SupplyInformationID left, SupplyInformationID right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Prints as Value[Index]. For example, an undefined value 4 at index 1 reads 4[1].
        /// </summary>
        public override string ToString()
        {
            return $"{Value}[{Index}]";
        }
    }
}
