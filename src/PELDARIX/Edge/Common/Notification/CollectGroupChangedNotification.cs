/*
 * Wraps a collect group change result with the optional time it was last sent. Its value equality
 * and hash code look only at the result, so two notifications that differ only in LastTimeSend
 * compare equal and hash alike.
 */
using System;
using System.Collections.Generic;
using PELDARIX.Edge.Common.Result;

namespace PELDARIX.Edge.Common.Notification
{
    public class CollectGroupChangedNotification : IEquatable<CollectGroupChangedNotification>
    {
        /// <summary>
        /// Shared placeholder built from the empty change result with no send time; any
        /// notification whose result equals CollectGroupChangeResult.EMPTY compares equal to it.
        /// </summary>
        public static CollectGroupChangedNotification EMPTY = new(CollectGroupChangeResult.EMPTY, null);

        public CollectGroupChangedNotification(CollectGroupChangeResult collectGroupChangeResult, DateTime? lastTimeSend)
        {
            CollectGroupChangeResult = collectGroupChangeResult;
            LastTimeSend = lastTimeSend;
        }

        public CollectGroupChangeResult CollectGroupChangeResult { get; }
        public DateTime? LastTimeSend { get; }

        /// <inheritdoc />
        public override bool Equals(object? obj) => Equals(obj as CollectGroupChangedNotification);

        /// <inheritdoc />
        public bool Equals(CollectGroupChangedNotification? other)
        {
            return other != null &&
                   EqualityComparer<CollectGroupChangeResult>.Default.Equals(CollectGroupChangeResult, other.CollectGroupChangeResult);
        }

        public override int GetHashCode() => HashCode.Combine(CollectGroupChangeResult);
        public static bool operator ==(CollectGroupChangedNotification? left, CollectGroupChangedNotification? right)
        {
            // A null left side equals only a null right side; otherwise the default comparer calls
            // Equals, which returns false for a null right side.
            return left is null
                ? right is null
                : EqualityComparer<CollectGroupChangedNotification>.Default.Equals(left, right);
        }

        public static bool operator !=(CollectGroupChangedNotification? left, CollectGroupChangedNotification? right) => !(left == right);
    }
}
