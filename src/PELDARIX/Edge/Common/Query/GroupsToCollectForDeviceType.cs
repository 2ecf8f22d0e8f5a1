/*
 * Describes what to collect for one device type: a set of group collectors, the device type they
 * apply to, and a flag that defaults to false when not given. DeviceTypeHash wraps a string and
 * compares by that string's value. DeviceTypeDetails pairs a device-type enum value with a
 * DeviceTypeHash and is equal to another only when both parts match. Each nested type exposes a
 * shared None instance as its unset default. DeviceTypeDetails.None is built from
 * DeviceType_Values.UNSET and DeviceTypeHash.None, so it compares equal to any details built from
 * those same two values.
 */
using PELDARIX.BaseStore.Enums;
using PELDARIX.Edge.Collector;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Common.Query
{
    public class GroupsToCollectForDeviceType
    {
        public IHashSetCollection<IGroupCollect> GroupCollects { get; }
        
        public DeviceTypeDetails DeviceType { get; }

        public bool NeedWalk { get; }

        /// <summary>
        /// needWalk is optional and stays false unless a caller passes true.
        /// </summary>
        public GroupsToCollectForDeviceType(DeviceTypeDetails deviceType, IHashSetCollection<IGroupCollect> oidGroupCollects, bool needWalk = false)
        {
            DeviceType = deviceType;
            GroupCollects = oidGroupCollects;
            NeedWalk = needWalk;
        }

        public sealed class DeviceTypeHash : IEquatable<DeviceTypeHash>
        {
            /// <summary>
            /// None is one shared instance, but equality is by Value, so any DeviceTypeHash built
            /// from the same string also equals it.
            /// </summary>
            public static DeviceTypeHash None => _None;
            private static DeviceTypeHash _None = new DeviceTypeHash(string.Empty);

            public DeviceTypeHash(string value)
            {
                Value = value;
            }
            public string Value { get; }

            public override bool Equals(object? obj)
                => Equals(obj as DeviceTypeHash);

            /// <summary>
            /// Equality and the hash both use Value alone, so two separate instances built from the
            /// same string are interchangeable as dictionary or set keys.
            /// </summary>
            public bool Equals(DeviceTypeHash? other)
                => other != null && Value == other.Value;

            public override int GetHashCode()
                => HashCode.Combine(Value);

            public static bool operator == (DeviceTypeHash left, DeviceTypeHash right)
                => EqualityComparer<DeviceTypeHash>.Default.Equals(left, right);

            public static bool operator != (DeviceTypeHash left, DeviceTypeHash right)
                => !(left == right);
        }

        public sealed class DeviceTypeDetails : IEquatable<DeviceTypeDetails>
        {
            public DeviceTypeDetails(DeviceType_Values deviceTypeID, DeviceTypeHash deviceTypeHash)
            {
                DeviceTypeID = deviceTypeID;
                DeviceTypeHash = deviceTypeHash;
            }
            public DeviceType_Values DeviceTypeID { get; }

            public DeviceTypeHash DeviceTypeHash { get; }

            public static DeviceTypeDetails None => _None;
            /// <summary>
            /// Combines the UNSET device type with DeviceTypeHash.None, giving a default that is
            /// equal by value rather than only by reference.
            /// </summary>
            private static DeviceTypeDetails _None = new DeviceTypeDetails(DeviceType_Values.UNSET, DeviceTypeHash.None);

            public override bool Equals(object? obj)
                => Equals(obj as DeviceTypeDetails);

            /// <summary>
            /// Both the enum ID and the hash's Value must match. The same hash under a different
            /// DeviceTypeID is not equal.
            /// </summary>
            public bool Equals(DeviceTypeDetails? other)
                => other != null && 
                DeviceTypeID == other.DeviceTypeID && EqualityComparer<DeviceTypeHash>.Default.Equals(DeviceTypeHash, other.DeviceTypeHash);

            public override int GetHashCode()
                => HashCode.Combine(DeviceTypeID, DeviceTypeHash);

            public static bool operator == (DeviceTypeDetails left, DeviceTypeDetails right)
                    => EqualityComparer<DeviceTypeDetails>.Default.Equals(left, right);

            public static bool operator != (DeviceTypeDetails left, DeviceTypeDetails right)
                => !(left == right);
            /// <summary>
            /// Example: a DeviceTypeID of UNSET with a hash Value of "abc" formats as "UNSET
            /// Hash:abc".
            /// </summary>
            public override string ToString()
            {
                return String.Format("{0} Hash:{1}", DeviceTypeID, DeviceTypeHash.Value);
            }
        }
    }
}
