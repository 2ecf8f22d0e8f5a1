/*
 * Pairs an earlier SNMP value with the time it was valid and gives the pair value equality.
 * PduTagChange uses it as its optional From, so its equality feeds the equality of changes.
 */
using System;
using System.Collections.Generic;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP
{
    /// <summary>
    /// Represents a old value together with the date was from.
    /// </summary>
    public sealed class PduTagSingleWithDate : IEquatable<PduTagSingleWithDate>
    {
        #region members
        public PduTagSingleWithDate(PduTagSingle value, DateTime date)
        {
            Value = value;
            Date = date;
        }

        /// <summary>
        /// Old value
        /// </summary>
        public PduTagSingle Value { get; }

        /// <summary>
        /// Date the old value was valid
        /// </summary>
        public DateTime Date { get; }
        #endregion members


        #region equals
        public override bool Equals(object? obj)
        {
            return Equals(obj as PduTagSingleWithDate);
        }

        public bool Equals(PduTagSingleWithDate? other)
        {
            // DateTime == compares ticks only, so dates equal in ticks but with a different Kind
            // still count as equal.
            return other != null &&
                    EqualityComparer<PduTagSingle>.Default.Equals(Value, other.Value) &&
                    this.Date == other.Date;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Value, Date);
        }

        public static bool operator ==(PduTagSingleWithDate? left, PduTagSingleWithDate? right)
        {
            // A null left side is equal only to a null right side; otherwise the comparer calls
            // Equals above, which returns false for a null right side.
            return left is null ? right is null : EqualityComparer<PduTagSingleWithDate>.Default.Equals(left, right);
        }

        public static bool operator !=(PduTagSingleWithDate? left, PduTagSingleWithDate? right)
        {
            return !(left == right);
        }
        #endregion equals
    }
}
