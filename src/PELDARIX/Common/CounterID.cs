/*
 * Wraps a Counter_Values enum value as a distinct counter identifier with value equality and
 * hashing. Implicit conversions accept either the enum or a plain int, and two preset instances
 * wrap the CLICK_MONO and CLICK_COLOR members.
 */
using System;
using PELDARIX.BaseStore.Enums;

namespace PELDARIX.Common
{
    public readonly struct CounterID : IEquatable<CounterID>
    {
        public CounterID(Counter_Values value)
        {
            Value = value;
        }
        public Counter_Values Value { get; }
        public override bool Equals(object obj)
        {
            if (obj is CounterID c)
            {
                return Equals(c);
            }
            return false;
        }
        public bool Equals(CounterID other)
        {
            return Value == other.Value;
        }
        public override int GetHashCode()
        {
            return HashCode.Combine(Value);
        }
        public static bool operator ==(CounterID left, CounterID right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(CounterID left, CounterID right)
        {
            return !(left == right);
        }
        public static implicit operator CounterID(Counter_Values value)
        {
            return new CounterID(value);
        }
        /// <summary>
        /// The cast accepts any int, including one that matches no defined Counter_Values member;
        /// such a value still compares and hashes by its number and prints as that number.
        /// </summary>
        public static implicit operator CounterID(int value)
        {
            return new CounterID((Counter_Values)value);
        }
        public override string ToString()
        {
            return Value.ToString();
        }
        /// <summary>
        /// Compared by value, so a CounterID built from Counter_Values.CLICK_MONO anywhere else
        /// equals this one.
        /// </summary>
        public static CounterID ClickMono = new CounterID(Counter_Values.CLICK_MONO);
        public static CounterID ClickColor = new CounterID(Counter_Values.CLICK_COLOR);
    }
}
