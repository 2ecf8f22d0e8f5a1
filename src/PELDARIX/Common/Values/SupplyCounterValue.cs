/*
 * Wraps an integer reading as an immutable value with value equality and implicit conversions from
 * int and double. ValueSet does not classify this type, so its TypeOfSet is None.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common.Values
{
    public class SupplyCounterValue : BaseValue, System.IEquatable<SupplyCounterValue>
    {
        public SupplyCounterValue(int value)
        {
            Value = value;
        }
        public int Value { get; }
        public override bool Equals(object? obj)
        {
            return Equals(obj as SupplyCounterValue);
        }
        /// <summary>
        /// Compared by the stored int, and null gives false.
        /// </summary>
        public bool Equals([AllowNull] SupplyCounterValue other)
        {
            return other != null   &&
                   Value == other.Value;
        }
        public override int GetHashCode()
        {
            return System.HashCode.Combine(Value);
        }
        public static bool operator ==(SupplyCounterValue left, SupplyCounterValue right)
        {
            return EqualityComparer<SupplyCounterValue>.Default.Equals(left, right);
        }
        public static bool operator !=(SupplyCounterValue left, SupplyCounterValue right)
        {
            return !(left == right);
        }
        public static implicit operator SupplyCounterValue(int value) => new SupplyCounterValue(value);
        /// <summary>
        /// The double conversion truncates toward zero: 3.9 becomes 3 and -3.9 becomes -3. So 3.9
        /// and 3.2 give equal values.
        /// </summary>
        public static implicit operator SupplyCounterValue(double value) => new SupplyCounterValue((int)value);
        public override string? ToString()
        {
            return Value.ToString();
        }
    }
}
