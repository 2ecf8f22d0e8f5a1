/*
 * Identifies a walk request. The request ID is required and wraps a Guid; the account, device type
 * and device IDs are optional. Both types compare by value, and WalkRequestID converts implicitly
 * from a Guid.
 */
using System;
using System.Collections.Generic;

using PELDARIX.Edge.Connector.Basic;

namespace PELDARIX.Edge.Connector.Common.Walk
{
    public class WalkIdentifiers : IEquatable<WalkIdentifiers>
    {
        /// <summary>
        /// The account, device type and device IDs may be null.
        /// </summary>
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

        public override bool Equals(object obj)
        {
            return Equals(obj as WalkIdentifiers);
        }

        /// <summary>
        /// The request ID is compared through its Guid. The optional IDs use
        /// EqualityComparer.Default, so two nulls match each other and a null never matches a set
        /// ID.
        /// </summary>
        public bool Equals(WalkIdentifiers other)
        {
            return other != null &&
                   RequestID.Equals(other.RequestID) &&
                   EqualityComparer<AccountID?>.Default.Equals(AccountID, other.AccountID) &&
                   EqualityComparer<DeviceTypeID?>.Default.Equals(DeviceTypeID, other.DeviceTypeID) &&
                   EqualityComparer<DeviceID?>.Default.Equals(DeviceID, other.DeviceID);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(RequestID, AccountID, DeviceTypeID, DeviceID);
        }

        public static bool operator ==(WalkIdentifiers left, WalkIdentifiers right)
        {
            return EqualityComparer<WalkIdentifiers>.Default.Equals(left, right);
        }

        public static bool operator !=(WalkIdentifiers left, WalkIdentifiers right)
        {
            return !(left == right);
        }
    }

    /// <summary>
    /// Wraps a Guid so that request IDs get their own type, separate from other Guid values.
    /// Equality, hashing and ToString all come from the Guid.
    /// </summary>
    public readonly struct WalkRequestID : IEquatable<WalkRequestID>
    {
        public Guid Value { get; }

        public WalkRequestID(Guid value)
        {
            Value = value;
        }

        /// <summary>
        /// Handles boxed values. Any object that is not a WalkRequestID gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is WalkRequestID)
            {
                WalkRequestID other = (WalkRequestID)obj;
                return Equals(other);
            }

            return false;
        }

        public bool Equals(WalkRequestID other)
        {
            return this.Value.Equals(other.Value);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Value);
        }

        /// <summary>
        /// Uses the Guid's default string format.
        /// </summary>
        public override string ToString()
        {
            return Value.ToString();
        }

        public static bool operator ==(WalkRequestID left, WalkRequestID right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(WalkRequestID left, WalkRequestID right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Lets a Guid be passed wherever a WalkRequestID is expected, for example new
        /// WalkIdentifiers(Guid.NewGuid(), null, null, null).
        /// </summary>
        public static implicit operator WalkRequestID(Guid value)
        {
            return new WalkRequestID(value);
        }
    }
}
