/*
 * Immutable status entry holding an id, a timestamp, a message and detail lines, with value
 * equality over all four. Being sealed, no subclass can change that equality.
 */
using PELDARIX.Common;
using WELTERIX.Tools.Collections;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Status.Definition
{
    public sealed class EdgeStatus : IEquatable<EdgeStatus>
    {
        public EdgeStatus(StatusID statusID, DateTime dateTime, string message, ListCollection<StatusDetail> details)
        {
            StatusID = statusID;
            DateTime = dateTime;
            Message = message;
            Details = details;
        }

        /// <summary>
        /// Supplies an empty detail list, so statuses built this way never carry null Details.
        /// </summary>
        public EdgeStatus(StatusID statusID, DateTime dateTime, string message)
            : this(statusID, dateTime, message, new ListCollection<StatusDetail>(Array.Empty<StatusDetail>())) { }

        public StatusID StatusID { get; }
        public DateTime DateTime { get; }
        public string Message { get; }
        public ListCollection<StatusDetail> Details { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as EdgeStatus);
        }

        public bool Equals(EdgeStatus other)
        {
            // DateTime == compares ticks only, so a Utc and a Local value with the same ticks
            // count as equal; Message uses ordinal string equality, where null equals null.
            return other != null &&
                   StatusID.Equals(other.StatusID) &&
                   DateTime == other.DateTime &&
                   Message == other.Message &&
                   EqualityComparer<ListCollection<StatusDetail>>.Default.Equals(Details, other.Details);
        }

        public override int GetHashCode()
        {
            // Combines the same fields Equals checks, keeping hashing consistent with equality.
            return HashCode.Combine(StatusID, DateTime, Message, Details);
        }

        public static bool operator ==(EdgeStatus left, EdgeStatus right)
        {
            // Null-aware: two nulls are equal, one null is not.
            return EqualityComparer<EdgeStatus>.Default.Equals(left, right);
        }

        public static bool operator !=(EdgeStatus left, EdgeStatus right)
        {
            return !(left == right);
        }
    }
}
