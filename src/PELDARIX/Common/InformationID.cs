/*
 * Wraps an Information_Values enum value as an information identifier that is compared, hashed and
 * printed by that value. Implicit conversions accept the enum or a plain int, and SERIAL gives a
 * ready instance wrapping Information_Values.SERIAL.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using PELDARIX.BaseStore.Enums;

namespace PELDARIX.Common
{
    public readonly struct InformationID : IEquatable<InformationID>
    {
        public InformationID(Information_Values value)
        {
            Value = value;
        }
        public Information_Values Value { get; }
        public override bool Equals(object obj)
        {
            if (obj is InformationID c)
            { 
                return Equals(c);
            }
            return false;
        }

        public bool Equals([AllowNull] InformationID other)
        {
            return Value == other.Value;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Value);
        }

        public static bool operator ==(InformationID left, InformationID right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(InformationID left, InformationID right)
        {
            return !(left == right);
        }

        public static implicit operator InformationID(Information_Values value)
        {
            return new InformationID(value);
        }

        /// <summary>
        /// The int is cast without a range check, so numbers with no defined member still produce
        /// an InformationID.
        /// </summary>
        public static implicit operator InformationID(int value)
        {
            return new InformationID((Information_Values)value);
        }

        public override string ToString() => Value.ToString();
        /// <summary>
        /// Uses target-typed new; it equals any InformationID built from Information_Values.SERIAL.
        /// </summary>
        public static InformationID SERIAL = new (Information_Values.SERIAL);
    }
}
