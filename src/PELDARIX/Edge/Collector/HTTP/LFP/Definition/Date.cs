/*
 * Calendar day with the time of day dropped. Ordering and day or month arithmetic go through the
 * DateTime property, which rebuilds a midnight DateTime from the three fields, while equality and
 * hashing compare the fields directly.
 */
using System;

namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition
{
    public readonly struct Date : IEquatable<Date>
    {
        public Date(DateTime now)
        {
            Year = now.Year;
            Month = now.Month;
            Day = now.Day;
        }

        /// <summary>
        /// Routing through DateTime makes invalid parts, such as month 13, throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public Date(int year, int month, int day) : this( new DateTime(year, month, day)) { }

        public int Year { get; }
        public int Month { get; }
        public int Day { get; }

        /// <summary>
        /// A default Date has all fields zero, so this property, and every comparison or Add call
        /// using it, throws for it.
        /// </summary>
        public DateTime DateTime => new DateTime(Year, Month, Day);

        public Date AddDays( int days ) => new Date(DateTime.AddDays(days));
        /// <summary>
        /// Day is clamped to the target month's length: day 31 plus one month into a 30-day month
        /// gives day 30.
        /// </summary>
        public Date AddMonths( int months ) => new Date(DateTime.AddMonths(months));

        public override bool Equals(object obj)
        {
            if (obj is Date d)
                return Equals(d);
            else
                return false;
        }
        
        public bool Equals(Date other)
        {
            return Year == other.Year && Month == other.Month && Day == other.Day;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Year, Month, Day);
        }

        public override string ToString()
        {
            // Only the year is padded, with spaces to width 4: year 5, month 3, day 7 prints as '
            // 5-3-7'.
            return $"{Year,4}-{Month}-{Day}";
        }

        public static bool operator ==(Date left, Date right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Date left, Date right)
        {
            return !(left == right);
        }

        public static bool operator <(Date left, Date right)
        {
            return left.DateTime < right.DateTime;
        }

        public static bool operator >(Date left, Date right)
        {
            return left.DateTime > right.DateTime;
        }

        public static bool operator <=(Date left, Date right)
        {
            return left.DateTime <= right.DateTime;
        }

        public static bool operator >=(Date left, Date right)
        {
            return left.DateTime >= right.DateTime;
        }

        // dateTime => date
        public static implicit operator Date(DateTime date) => new Date(date);
    }
}
