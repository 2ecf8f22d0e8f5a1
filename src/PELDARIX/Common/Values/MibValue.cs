/*
 * An immutable string-holding value with content-based equality and hash, == and != that accept
 * null operands, and an implicit conversion from string. ValueSet classifies it alongside
 * CounterValue and InformationValue.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common.Values
{
    public class MibValue : BaseValue, System.IEquatable<MibValue>
    {
        public MibValue(string value)
        {
            Value = value;
        }
        public string Value { get; }
        public override bool Equals(object? obj)
        {
            return Equals(obj as MibValue);
        }
        /// <summary>
        /// Two instances are equal when their strings match ordinally, and a null argument gives
        /// false.
        /// </summary>
        public bool Equals([AllowNull] MibValue other)
        {
            return other != null   &&
                   Value == other.Value;
        }
        public override int GetHashCode()
        {
            return System.HashCode.Combine(Value);
        }
        public static bool operator ==(MibValue left, MibValue right)
        {
            return EqualityComparer<MibValue>.Default.Equals(left, right);
        }
        public static bool operator !=(MibValue left, MibValue right)
        {
            return !(left == right);
        }
        /// <summary>
        /// Each conversion creates a new instance, so two values from the same string are equal but
        /// are not the same reference.
        /// </summary>
        public static implicit operator MibValue(string value) => new MibValue(value);
        public override string? ToString()
        {
            return Value;
        }
    }
}
