/*
 * An immutable key made of a DeviceID and an InformationID, for hashed collections and equality
 * checks. Equals, the operators and GetHashCode all use the same two parts, so they stay
 * consistent with each other.
 */
namespace PELDARIX.Common.Keys
{
    public readonly struct InformationKey : System.IEquatable<InformationKey>
    {
        public InformationKey(DeviceID deviceID, InformationID informationID)
        {
            DeviceID = deviceID;
            InformationID = informationID;
        }        

        public DeviceID DeviceID { get; }
        public InformationID InformationID { get; }
        /// <summary>
        /// Boxed comparisons land here. Null or any other type returns false, including a
        /// CounterKey or MibKey holding the same DeviceID.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj is InformationKey value)
                return Equals(value);
            return false;
        }
        /// <summary>
        /// Both parts must match, and the device is tested first.
        /// </summary>
        public bool Equals(InformationKey other)
        {
            if (DeviceID.Equals(other.DeviceID))
                return InformationID.Equals(other.InformationID);
            return false;
        }
        public override int GetHashCode()
        {
            return System.HashCode.Combine(DeviceID, InformationID);
        }
        public static bool operator ==(InformationKey left, InformationKey right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(InformationKey left, InformationKey right)
        {
            return !(left == right);
        }
    }
}
