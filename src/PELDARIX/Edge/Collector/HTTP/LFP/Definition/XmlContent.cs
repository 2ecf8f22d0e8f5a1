/*
 * Wraps an XML string so payloads compare by text rather than by reference; the LFP status, usage
 * and accounting types use it as their content field.
 */
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition
{
    public sealed class XmlContent : IEquatable<XmlContent>
    {
        public XmlContent(string value)
        {
            Value = value;
        }

        public string Value { get; }

        /// <summary>
        /// Shared instance for an empty payload; it equals any other XmlContent built from the
        /// empty string.
        /// </summary>
        public static XmlContent EMPTY = new XmlContent(string.Empty);

        public override string ToString()
        {
            return Value;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as XmlContent);
        }

        public bool Equals(XmlContent other)
        {
            // String equality here is ordinal and case-sensitive, and two null Values count as
            // equal.
            return other != null && Value == other.Value;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Value);
        }

        public static bool operator ==(XmlContent left, XmlContent right)
        {
            return EqualityComparer<XmlContent>.Default.Equals(left, right);
        }

        public static bool operator !=(XmlContent left, XmlContent right)
        {
            return !(left == right);
        }
    }
}
