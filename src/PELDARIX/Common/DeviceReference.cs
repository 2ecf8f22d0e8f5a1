/*
 * Identifies a device by its ID together with an account reference, so the key also covers account
 * and database. Equality checks the account reference first and the device ID second, and the hash
 * combines the same two values.
 */
using System;
namespace PELDARIX.Common
{
    public struct DeviceReference : IEquatable<DeviceReference>
    {
        public DeviceReference(AccountReference accountReference, DeviceID deviceID)
        {
            AccountReference = accountReference;
            DeviceID = deviceID;
        }
        public AccountReference AccountReference { get; }
        public DeviceID DeviceID { get; }
        public override bool Equals(object obj)
        {
            if (obj is DeviceReference c)
            {
                return Equals(c);
            }
            return false;
        }
        public bool Equals(DeviceReference other)
        {
            // Equal device IDs under different databases compare unequal, because AccountReference
            // equality includes the database.
            if (AccountReference.Equals(other.AccountReference))
            {
                return DeviceID.Equals(other.DeviceID);
            }
            return false;
        }
        public override int GetHashCode()
        {
            return HashCode.Combine(AccountReference, DeviceID);
        }
        public static bool operator ==(DeviceReference left, DeviceReference right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(DeviceReference left, DeviceReference right)
        {
            return !(left == right);
        }
    }
}
