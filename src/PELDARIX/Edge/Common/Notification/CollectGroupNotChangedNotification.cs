/*
 * Wraps a collect group not-changed result and gives it value equality and a hash code based only
 * on that result.
 */
using System;
using System.Collections.Generic;
using PELDARIX.Edge.Common.Result;

namespace PELDARIX.Edge.Common.Notification
{

    public class CollectGroupNotChangedNotification : IEquatable<CollectGroupNotChangedNotification>
    {
        /// <summary>
        /// Shared placeholder around CollectGroupNotChangeResult.EMPTY; a notification built from
        /// an equal result compares equal to it.
        /// </summary>
        public static CollectGroupNotChangedNotification EMPTY = new(CollectGroupNotChangeResult.EMPTY);

        public CollectGroupNotChangedNotification(CollectGroupNotChangeResult collectGroupNotChangeResult) => CollectGroupNotChangeResult = collectGroupNotChangeResult;

        public CollectGroupNotChangeResult CollectGroupNotChangeResult { get; }

        /// <inheritdoc />
        public override bool Equals(object? obj) => Equals(obj as CollectGroupNotChangedNotification);

        /// <inheritdoc />
        public bool Equals(CollectGroupNotChangedNotification? other) => other != null && EqualityComparer<CollectGroupNotChangeResult>.Default.Equals(CollectGroupNotChangeResult, other.CollectGroupNotChangeResult);

        public override int GetHashCode() => HashCode.Combine(CollectGroupNotChangeResult);
        /// <summary>
        /// The default comparer handles nulls itself: two nulls are equal and one null is not, and
        /// it calls Equals only when both are set, so this operator never calls itself.
        /// </summary>
        public static bool operator ==(CollectGroupNotChangedNotification? left, CollectGroupNotChangedNotification? right) => EqualityComparer<CollectGroupNotChangedNotification>.Default.Equals(left, right);

        public static bool operator !=(CollectGroupNotChangedNotification? left, CollectGroupNotChangedNotification? right) => !(left == right);
    }
}
