/*
 * Wraps a Device_Values enum value as a device identifier that is compared, hashed and printed by
 * that value. Implicit conversions accept the enum or a plain int; the int is not checked against
 * the defined members, so any number becomes a DeviceID.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using PELDARIX.ClientStore.Enums;

namespace PELDARIX.Common
{
    public readonly struct DeviceID : IEquatable<DeviceID>
    {
        public DeviceID(Device_Values value)
        {
            Value = value;
        }
        public Device_Values Value { get; }
        /// <summary>
        /// A boxed DeviceID is unboxed and compared; a boxed Device_Values or int returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is DeviceID c)
            {
                return Equals(c);
            }
            return false;
        }
        public bool Equals([AllowNull] DeviceID other)
        {
            return Value == other.Value;
        }
        public override int GetHashCode()
        {
            return HashCode.Combine(Value);
        }
        public static bool operator ==(DeviceID left, DeviceID right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(DeviceID left, DeviceID right)
        {
            return !(left == right);
        }
        public static implicit operator DeviceID(Device_Values value)
        {
            return new DeviceID(value);
        }
        public static implicit operator DeviceID(int value)
        {
            return new DeviceID((Device_Values)value);
        }
        public override string ToString() => Value.ToString();
    }
}
