/*
 * Pairs a DeviceID with a MibID as one immutable key. Equals, ==, != and GetHashCode all rest on
 * the same two parts.
 */
namespace PELDARIX.Common.Keys
{
    public readonly struct MibKey : System.IEquatable<MibKey>
    {
        public MibKey(DeviceID deviceID, MibID mibID)
        {
            DeviceID = deviceID;
            MibID = mibID;
        }

        public DeviceID DeviceID { get; }
        public MibID MibID { get; }
        public override bool Equals(object? obj)
        {
            if (obj is MibKey value)
                return Equals(value);
            return false;
        }
        /// <summary>
        /// The MibID comparison runs only once the DeviceIDs match.
        /// </summary>
        public bool Equals(MibKey other)
        {
            if (DeviceID.Equals(other.DeviceID))
                return MibID.Equals(other.MibID);
            return false;
        }
        /// <summary>
        /// HashCode.Combine uses a random seed, so hash values change between process runs and
        /// should be used only in memory.
        /// </summary>
        public override int GetHashCode()
        {
            return System.HashCode.Combine(DeviceID, MibID);
        }
        public static bool operator ==(MibKey left, MibKey right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(MibKey left, MibKey right)
        {
            return !(left == right);
        }
    }
}
