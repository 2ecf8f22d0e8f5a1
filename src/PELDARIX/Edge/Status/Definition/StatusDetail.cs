/*
 * Immutable detail line: a message plus structured key/value pairs, with value equality over both.
 */
using WELTERIX.Tools.Collections;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Status.Definition
{
    public class StatusDetail : IEquatable<StatusDetail>
    {
        public StatusDetail(string message, ListCollection<StructuredKeyValue> structuredKeys)
        {
            Message = message;
            StructuredKeys = structuredKeys;
        }

        public string Message { get; }
        public ListCollection<StructuredKeyValue> StructuredKeys { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as StatusDetail);
        }

        public bool Equals(StatusDetail other)
        {
            // Message uses ordinal string equality; StructuredKeys compares through
            // ListCollection's own Equals, so equal pair contents only match if that type compares
            // by content.
            return other != null &&
                   Message == other.Message &&
                   EqualityComparer<ListCollection<StructuredKeyValue>>.Default.Equals(StructuredKeys, other.StructuredKeys);
        }

        public override int GetHashCode()
        {
            // Combines the same two fields Equals uses, so equal details hash alike.
            return HashCode.Combine(Message, StructuredKeys);
        }

        public static bool operator ==(StatusDetail left, StatusDetail right)
        {
            // Two nulls are equal; one null against a value is not.
            return EqualityComparer<StatusDetail>.Default.Equals(left, right);
        }

        public static bool operator !=(StatusDetail left, StatusDetail right)
        {
            return !(left == right);
        }
    }
}
