/*
 * Records whether a device sits behind a box device: Yes carries the box's DeviceID and No carries
 * nothing. The private constructor limits subclasses to these two nested cases, and Create picks
 * one from a nullable ID. Equality and hashing switch on the case, so two No instances are equal
 * and two Yes instances are equal when their box IDs match.
 */
namespace PELDARIX.Common
{
    public class DeviceBehindBox
    {
        public class Yes : DeviceBehindBox
        {
            public Yes(DeviceID boxDeviceID)
            {
                BoxDeviceID = boxDeviceID;
            }
            public DeviceID BoxDeviceID { get; }
        }

        public class No : DeviceBehindBox
        {
        }

        /// <summary>
        /// Private, so only the nested Yes and No types can derive from this class.
        /// </summary>
        DeviceBehindBox()
        {

        }
        /// <summary>
        /// A null ID gives No; otherwise Yes wraps the unwrapped DeviceID.
        /// </summary>
        public static DeviceBehindBox Create(DeviceID? boxDeviceID)
        {
            if (boxDeviceID == null)
            {
                return new No();
            }
            else
            {
                return new Yes(boxDeviceID.Value);
            }
        }

        public override bool Equals(object obj)
        {
            switch (this)
            {
                case No _ when obj is No:
                    return true;
                case Yes v1 when obj is Yes v2:
                    return v1.BoxDeviceID == v2.BoxDeviceID;
                default:
                    return false;
            }
        }

        public override int GetHashCode()
        {
            switch (this)
            {
                case No _:
                    // Every No hashes to 0, in line with the rule that any two No values are
                    // equal.
                    return 0;

                case Yes v1:
                    return v1.BoxDeviceID.GetHashCode();

                default:
                    return 0;
            }
        }
        public static bool operator ==(DeviceBehindBox left, DeviceBehindBox right)
        {
            switch (left)
            {
                // Mirrors Equals; any mix of Yes and No falls to the default and returns false.
                case No _ when right is No:
                    return true;
                case Yes v1 when right is Yes v2:
                    return v1.BoxDeviceID == v2.BoxDeviceID;
                default:
                    return false;
            }
        }

        public static bool operator !=(DeviceBehindBox left, DeviceBehindBox right)
        {
            return !(left == right);
        }
    }
}
