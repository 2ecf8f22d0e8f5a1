/*
 * Wraps the edge statuses returned for a status query, with value equality that defers to how the
 * status collection itself compares.
 */
using PELDARIX.Edge.Status.Definition;
using WELTERIX.Tools.Collections;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Edge.Status.Api.Definition
{
    public class GetStatusResponse : IEquatable<GetStatusResponse>
    {
        public GetStatusResponse(ListCollection<EdgeStatus> statuses)
        {
            Statuses = statuses;
        }

        public ListCollection<EdgeStatus> Statuses { get; }

        public override bool Equals(object? obj)
        {
            return Equals(obj as GetStatusResponse);
        }

        public bool Equals([AllowNull] GetStatusResponse other)
        {
            // Equality and the hash both rest on ListCollection's own Equals and GetHashCode, so
            // that type decides whether two responses with the same contents match.
            return other != null &&
                   EqualityComparer<ListCollection<EdgeStatus>>.Default.Equals(Statuses, other.Statuses);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Statuses);
        }

        public static bool operator ==(GetStatusResponse left, GetStatusResponse right)
        {
            // Null-safe: two null responses compare equal.
            return EqualityComparer<GetStatusResponse>.Default.Equals(left, right);
        }

        public static bool operator !=(GetStatusResponse left, GetStatusResponse right)
        {
            return !(left == right);
        }
    }
}
