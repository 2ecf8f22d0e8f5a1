/*
 * Wraps a DeviceType_Values enum value as a device type identifier that is compared, hashed and
 * printed by that value. Implicit conversions accept the enum or a plain int, and the int path
 * accepts numbers with no matching defined member.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using PELDARIX.BaseStore.Enums;

namespace PELDARIX.Common
{
    public readonly struct DeviceTypeID : IEquatable<DeviceTypeID>
    {
        public DeviceTypeID(DeviceType_Values value)
        {
            Value = value;
        }
        public DeviceType_Values Value { get; }
        /// <summary>
        /// Only a boxed DeviceTypeID can match; boxed enum or int values return false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is DeviceTypeID c)
            {
                return Equals(c);
            }
            return false;
        }
        public bool Equals([AllowNull] DeviceTypeID other)
        {
            return Value == other.Value;
        }
        public override int GetHashCode()
        {
            return HashCode.Combine(Value);
        }
        public static bool operator ==(DeviceTypeID left, DeviceTypeID right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(DeviceTypeID left, DeviceTypeID right)
        {
            return !(left == right);
        }
        public static implicit operator DeviceTypeID(int value)
        {
            return new DeviceTypeID((DeviceType_Values)value);
        }
        public static implicit operator DeviceTypeID(DeviceType_Values value)
        {
            return new DeviceTypeID(value);
        }
        /// <summary>
        /// A value with no defined member prints as its number, so a DeviceTypeID made from 999
        /// with no member 999 prints "999".
        /// </summary>
        public override string ToString() => Value.ToString();
    }
}
