/*
 * Marks a collect-group run that found no change. It carries only the group identity, and equality
 * and hashing rest entirely on that identity.
 */
using System;
using System.Collections.Generic;

using PELDARIX.Edge.Collector.Definition;

namespace PELDARIX.Edge.Connector.Common.Result
{
    public sealed class CollectGroupNotChangeResult : IEquatable<CollectGroupNotChangeResult>
    {
        /// <summary>
        /// A shared placeholder built on the EMPTY identity.
        /// </summary>
        public static CollectGroupNotChangeResult EMPTY = new CollectGroupNotChangeResult(CollectGroupIdentityDetails.EMPTY);

        public CollectGroupNotChangeResult(CollectGroupIdentityDetails collectGroupIdentityDetails)
        {
            CollectGroupIdentityDetails = collectGroupIdentityDetails;
        }

        public CollectGroupIdentityDetails CollectGroupIdentityDetails { get; }

        /// <summary>
        /// A null argument, or an object of another type, gives a null cast and so false. Otherwise
        /// the typed Equals decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            CollectGroupNotChangeResult other = obj as CollectGroupNotChangeResult;
            return other != null && this.Equals(other);
        }

        public bool Equals(CollectGroupNotChangeResult other)
        {
            return other != null &&
                   EqualityComparer<CollectGroupIdentityDetails>.Default.Equals(CollectGroupIdentityDetails, other.CollectGroupIdentityDetails);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(CollectGroupIdentityDetails);
        }

        /// <summary>
        /// Nulls are handled by the comparer. Two nulls are equal, and one null against a result is
        /// unequal.
        /// </summary>
        public static bool operator ==(CollectGroupNotChangeResult left, CollectGroupNotChangeResult right)
        {
            return EqualityComparer<CollectGroupNotChangeResult>.Default.Equals(left, right);
        }

        public static bool operator !=(CollectGroupNotChangeResult left, CollectGroupNotChangeResult right)
        {
            return !(left == right);
        }
    }
}
