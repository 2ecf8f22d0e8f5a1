/*
 * Holds a string as an immutable reference-type value. It compares by ordinal string content,
 * hashes consistently with that and converts implicitly from string.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common.Values
{
    public class InformationValue : BaseValue, System.IEquatable<InformationValue>
    {
        public InformationValue(string value)
        {
            Value = value;
        }
        public string Value { get; }
        public override bool Equals(object? obj)
        {
            return Equals(obj as InformationValue);
        }
        /// <summary>
        /// String == is ordinal and case-sensitive, so "a" and "A" differ. Equals(object) reaches
        /// here through as, which turns other types into null and so into false.
        /// </summary>
        public bool Equals([AllowNull] InformationValue other)
        {
            return other != null   &&
                   Value == other.Value;
        }
        public override int GetHashCode()
        {
            return System.HashCode.Combine(Value);
        }
        /// <summary>
        /// Null operands are handled here, and null == null is true.
        /// </summary>
        public static bool operator ==(InformationValue left, InformationValue right)
        {
            return EqualityComparer<InformationValue>.Default.Equals(left, right);
        }
        public static bool operator !=(InformationValue left, InformationValue right)
        {
            return !(left == right);
        }
        public static implicit operator InformationValue(string value) => new InformationValue(value);
        public override string? ToString()
        {
            return Value;
        }
    }
}
