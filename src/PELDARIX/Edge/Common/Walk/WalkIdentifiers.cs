/*
 * Identifies one walk request together with the optional account, device type and device it
 * concerns, compared by value. The request IDs must match, and each optional ID must match, with
 * two missing values counting as equal. The hash combines the same four values.
 */
using System.Collections.Generic;
using PELDARIX.Common;

namespace PELDARIX.Edge.Common.Walk
{
    public class WalkIdentifiers : System.IEquatable<WalkIdentifiers>
    {
        public WalkIdentifiers(WalkRequestID requestID, AccountID? accountID, DeviceTypeID? deviceTypeID, DeviceID? deviceID)
        {
            RequestID = requestID;
            AccountID = accountID;
            DeviceTypeID = deviceTypeID;
            DeviceID = deviceID;
        }

        public WalkRequestID RequestID { get; }
        public AccountID? AccountID { get; }
        public DeviceTypeID? DeviceTypeID { get; }
        public DeviceID? DeviceID { get; }

        public override bool Equals(object? obj)
        {
            return Equals(obj as WalkIdentifiers);
        }

        public bool Equals(WalkIdentifiers? other)
        {
            return other != null &&
                   RequestID.Equals(other.RequestID) &&
                   EqualityComparer<AccountID?>.Default.Equals(AccountID, other.AccountID) &&
                   EqualityComparer<DeviceTypeID?>.Default.Equals(DeviceTypeID, other.DeviceTypeID) &&
                   EqualityComparer<DeviceID?>.Default.Equals(DeviceID, other.DeviceID);
        }

        public override int GetHashCode()
        {
            return System.HashCode.Combine(RequestID, AccountID, DeviceTypeID, DeviceID);
        }

        public static bool operator ==(WalkIdentifiers? left, WalkIdentifiers? right)
        {
            // The ! operators only silence nullable warnings; the default comparer still treats
            // two nulls as equal and null against an instance as unequal.
            return EqualityComparer<WalkIdentifiers>.Default.Equals(left!, right!);
        }

        public static bool operator !=(WalkIdentifiers? left, WalkIdentifiers? right)
        {
            return !(left == right);
        }
    }
}
