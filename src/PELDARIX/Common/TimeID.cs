/*
 * Represents a point in time as a whole number of seconds since MinDateTime, stored in a
 * Time_Values enum. It converts to and from DateTime, can step by seconds, and orders IDs by that
 * count.
 */
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common
{
    public readonly struct TimeID : System.IEquatable<TimeID>
    {
        public static System.DateTime MinDateTime => new System.DateTime(2000, 1, 1);
        public static System.DateTime MaxDateTime => new System.DateTime(2068, 1, 1);
        /// <summary>
        /// The cast truncates toward zero: 90.7 seconds after MinDateTime gives 90, and times
        /// before MinDateTime give negative counts. DateTime.Kind is ignored. The span up to
        /// MaxDateTime is 24,837 days, or 2,145,916,800 seconds, just under int.MaxValue
        /// (2,147,483,647).
        /// </summary>
        public static BaseStore.Enums.Time_Values ToTime(System.DateTime dt)
        {
            return (BaseStore.Enums.Time_Values)(int)(dt - MinDateTime).TotalSeconds;
        }
        public TimeID(PELDARIX.BaseStore.Enums.Time_Values value)
        {
            Value = value;
        }
        public TimeID(System.DateTime dateTime)
        {
            Value = ToTime(dateTime);
        }
        public PELDARIX.BaseStore.Enums.Time_Values Value { get; }
        /// <summary>
        /// Steps back one second with no lower bound, so Prev of 0 is -1.
        /// </summary>
        public TimeID Prev => new((BaseStore.Enums.Time_Values)((int)Value - 1));
        public TimeID Add(int value) => new((BaseStore.Enums.Time_Values)((int)Value + value));
        /// <summary>
        /// The inverse of ToTime at one-second resolution, so a round trip drops any fraction: 90.7
        /// seconds goes in and 90 comes back.
        /// </summary>
        public System.DateTime AsDateTime
        {
            get
            {
                return MinDateTime + System.TimeSpan.FromSeconds((int)Value);
            }
        }
        /// <summary>
        /// Ordering uses the underlying seconds count, so a later time always gives a greater
        /// TimeID.
        /// </summary>
        public static bool operator <(TimeID left, TimeID right) => (int)left.Value < (int)right.Value;
        public static bool operator <=(TimeID left, TimeID right) => (int)left.Value <= (int)right.Value;
        public static bool operator >=(TimeID left, TimeID right) => (int)left.Value >= (int)right.Value;
        public static bool operator >(TimeID left, TimeID right) => (int)left.Value > (int)right.Value;
        public static implicit operator TimeID(BaseStore.Enums.Time_Values value) => new(value);
        public static implicit operator TimeID(int value) => new((BaseStore.Enums.Time_Values)value);
        public static bool operator ==(TimeID left, TimeID right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(TimeID left, TimeID right)
        {
            return !(left == right);
        }
        /// <summary>
        /// MaxID holds the count for MaxDateTime, 2,145,916,800.
        /// </summary>
        public static TimeID MaxID = new TimeID(MaxDateTime);
        public override string? ToString()
        {
            return Value.ToString();
        }
        public override bool Equals(object? obj)
        {
            if (obj is TimeID value)
                return Equals(value);
            return false;
        }
        public bool Equals(TimeID other)
        {
            return Value == other.Value;
        }
        public override int GetHashCode()
        {
            return System.HashCode.Combine(Value);
        }
    }
}
