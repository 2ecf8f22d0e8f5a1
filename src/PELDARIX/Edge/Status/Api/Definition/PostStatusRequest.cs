/*
 * Carries one batch status notification to be posted, with equality and hashing based only on that
 * notification.
 */
using PELDARIX.Edge.Status.Definition;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Edge.Status.Api.Definition
{
    public class PostStatusRequest : IEquatable<PostStatusRequest>
    {
        public PostStatusRequest(BatchStatusNotification batchStatusNotification)
        {
            BatchStatusNotification = batchStatusNotification;
        }

        public BatchStatusNotification BatchStatusNotification { get; }

        public override bool Equals(object? obj)
        {
            return Equals(obj as PostStatusRequest);
        }

        public bool Equals([AllowNull] PostStatusRequest other)
        {
            // A null other is never equal; otherwise the default comparer for
            // BatchStatusNotification decides, and it also treats two null notifications as equal.
            return other != null &&
                   EqualityComparer<BatchStatusNotification>.Default.Equals(BatchStatusNotification, other.BatchStatusNotification);
        }

        public override int GetHashCode()
        {
            // Hashes the single notification, so requests that are equal get the same hash, as the
            // Equals rule requires.
            return HashCode.Combine(BatchStatusNotification);
        }

        public static bool operator ==(PostStatusRequest left, PostStatusRequest right)
        {
            return EqualityComparer<PostStatusRequest>.Default.Equals(left, right);
        }

        public static bool operator !=(PostStatusRequest left, PostStatusRequest right)
        {
            return !(left == right);
        }
    }
}
