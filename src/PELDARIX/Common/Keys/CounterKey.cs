/*
 * A composite key made of a DeviceID and a CounterID. Two keys are equal only when both parts are
 * equal, and the hash mixes both parts, so equal keys hash alike.
 */
namespace PELDARIX.Common.Keys
{
    public readonly struct CounterKey : System.IEquatable<CounterKey>
    {
        public CounterKey(DeviceID deviceID, CounterID counterID)
        {
            DeviceID = deviceID;
            CounterID = counterID;
        }

        public DeviceID DeviceID { get; }
        public CounterID CounterID { get; }
        public override bool Equals(object? obj)
        {
            if (obj is CounterKey value)
                return Equals(value);
            return false;
        }
        /// <summary>
        /// DeviceID is compared first, and CounterID is checked only when the devices match.
        /// </summary>
        public bool Equals(CounterKey other)
        {
            if (DeviceID.Equals(other.DeviceID))
                return CounterID.Equals(other.CounterID);
            return false;
        }
        /// <summary>
        /// HashCode.Combine is seeded per process, so keep this hash in memory only and never store
        /// or send it.
        /// </summary>
        public override int GetHashCode()
        {
            return System.HashCode.Combine(DeviceID, CounterID);
        }
        public static bool operator ==(CounterKey left, CounterKey right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(CounterKey left, CounterKey right)
        {
            return !(left == right);
        }
    }
}
