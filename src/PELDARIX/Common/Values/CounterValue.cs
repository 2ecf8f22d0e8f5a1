/*
 * A reference-type wrapper for a double counter reading. It has value equality, so two instances
 * holding the same number compare equal, plus an implicit conversion from double.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common.Values
{
    public class CounterValue : BaseValue, System.IEquatable<CounterValue>
    {
        public CounterValue(double value)
        {
            Value = value;
        }
        public double Value { get; }
        public override bool Equals(object? obj)
        {
            return Equals(obj as CounterValue);
        }
        /// <summary>
        /// Uses double ==, so 0.0 equals -0.0, while NaN never equals anything, itself included.
        /// </summary>
        public bool Equals([AllowNull] CounterValue other)
        {
            return other != null   &&
                   Value == other.Value;
        }
        public override int GetHashCode()
        {
            return System.HashCode.Combine(Value);
        }
        /// <summary>
        /// EqualityComparer handles nulls first: two nulls are equal and one null is not. Only two
        /// non-null values reach Equals, so the null test inside Equals does not recurse.
        /// </summary>
        public static bool operator ==(CounterValue left, CounterValue right)
        {
            return EqualityComparer<CounterValue>.Default.Equals(left, right);
        }
        public static bool operator !=(CounterValue left, CounterValue right)
        {
            return !(left == right);
        }
        public static implicit operator CounterValue(double value) => new CounterValue(value);
        public override string? ToString()
        {
            return Value.ToString();
        }
    }
}
