/*
 * An immutable string wrapper with ordinal content equality, a hash from the same string,
 * null-tolerant operators and an implicit conversion from string. ValueSet does not handle this
 * type, so its TypeOfSet is None.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common.Values
{
    public class SupplyInformationValue : BaseValue, System.IEquatable<SupplyInformationValue>
    {
        public SupplyInformationValue(string value)
        {
            Value = value;
        }
        public string Value { get; }
        public override bool Equals(object? obj)
        {
            return Equals(obj as SupplyInformationValue);
        }
        /// <summary>
        /// Another instance matches only when its string is equal ordinally, case included.
        /// </summary>
        public bool Equals([AllowNull] SupplyInformationValue other)
        {
            return other != null   &&
                   Value == other.Value;
        }
        public override int GetHashCode()
        {
            return System.HashCode.Combine(Value);
        }
        /// <summary>
        /// Two null operands compare equal, and one null operand compares unequal without calling
        /// Equals.
        /// </summary>
        public static bool operator ==(SupplyInformationValue left, SupplyInformationValue right)
        {
            return EqualityComparer<SupplyInformationValue>.Default.Equals(left, right);
        }
        public static bool operator !=(SupplyInformationValue left, SupplyInformationValue right)
        {
            return !(left == right);
        }
        public static implicit operator SupplyInformationValue(string value) => new SupplyInformationValue(value);
        public override string? ToString()
        {
            return Value;
        }
    }
}
