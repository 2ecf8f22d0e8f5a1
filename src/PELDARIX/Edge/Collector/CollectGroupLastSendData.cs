/*
 * An immutable value that pairs a collect group's identity with a time. Equality and hashing cover
 * both fields, so two instances with the same identity and time count as equal, for example as
 * dictionary keys.
 */
using System;
using System.Collections.Generic;
using PELDARIX.Edge.Collector.Definition;

namespace PELDARIX.Edge.Collector
{
    public sealed class CollectGroupLastSendData : IEquatable<CollectGroupLastSendData>
    {
        public CollectGroupLastSendData(
            CollectGroupIdentityDetails collectGroupIdentityDetails, 
            DateTime time)
        {
            this.CollectGroupIdentityDetails = collectGroupIdentityDetails;
            this.Time = time;
        }

        public CollectGroupIdentityDetails CollectGroupIdentityDetails { get; }
        public DateTime Time { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as CollectGroupLastSendData);
        }

        public bool Equals(CollectGroupLastSendData other)
        {
            // Casting to object keeps the overloaded == from calling back into this method, and a
            // null other gives false.
            return (object)other != null &&
                   EqualityComparer<CollectGroupIdentityDetails>.Default.Equals(CollectGroupIdentityDetails, other.CollectGroupIdentityDetails) &&
                   Time == other.Time;
        }

        public override int GetHashCode()
        {
            // Combines the same two fields that Equals compares, so equal instances hash alike.
            return HashCode.Combine(CollectGroupIdentityDetails, Time);
        }

        public static bool operator ==(CollectGroupLastSendData left, CollectGroupLastSendData right)
        {
            // The default comparer treats two nulls as equal and one null as unequal, and
            // otherwise calls Equals.
            return EqualityComparer<CollectGroupLastSendData>.Default.Equals(left, right);
        }

        public static bool operator !=(CollectGroupLastSendData left, CollectGroupLastSendData right)
        {
            return !(left == right);
        }
    }
}
