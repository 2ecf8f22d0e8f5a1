/*
 * Records that a collect group had no change, identified solely by its
 * CollectGroupIdentityDetails. Equality and hashing depend only on that identity, so two results
 * for the same group are interchangeable. The shared EMPTY instance wraps
 * CollectGroupIdentityDetails.EMPTY.
 */
using PELDARIX.Edge.Collector.Definition;

namespace PELDARIX.Edge.Common.Result
{
    public sealed class CollectGroupNotChangeResult : IEquatable<CollectGroupNotChangeResult>
    {
        public CollectGroupNotChangeResult(CollectGroupIdentityDetails collectGroupIdentityDetails)
        {
            this.CollectGroupIdentityDetails = collectGroupIdentityDetails;
        }

        public CollectGroupIdentityDetails CollectGroupIdentityDetails { get; }
        
        public static CollectGroupNotChangeResult EMPTY = new CollectGroupNotChangeResult(CollectGroupIdentityDetails.EMPTY);

        /// <summary>
        /// The type pattern fails for null and for other types, so either case returns false
        /// without reaching the typed Equals.
        /// </summary>
        public override bool Equals(object? obj)
            => obj is CollectGroupNotChangeResult theCollectGroupNotChangeResult
                && Equals(theCollectGroupNotChangeResult);

        public bool Equals(CollectGroupNotChangeResult? other)
            => other is not null &&
            EqualityComparer<CollectGroupIdentityDetails>.Default.Equals(CollectGroupIdentityDetails, other.CollectGroupIdentityDetails);

        public override int GetHashCode()
            => HashCode.Combine(CollectGroupIdentityDetails);

        public static bool operator == (CollectGroupNotChangeResult left, CollectGroupNotChangeResult right)
            => EqualityComparer<CollectGroupNotChangeResult>.Default.Equals(left, right);

        public static bool operator != (CollectGroupNotChangeResult left, CollectGroupNotChangeResult right)
            => !(left == right);
    }
}
