/*
 * Defines the value types for one LFP collection: status, usage and accounting each hold an XML
 * payload with its hash, and LfpData combines one status, one usage and a collection of
 * accountings. All four use field-wise equality with matching hash codes, so instances built from
 * the same content compare equal. The Create factory returns null rather than a partial result
 * when any piece is missing.
 */
using WELTERIX.Tools.Collections;
using System;
using System.Collections.Generic;
using System.Linq;



namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition
{
    /// <summary>
    /// One accounting document as XML text plus its hash; two instances are equal only when both
    /// text and hash match.
    /// </summary>
    public sealed class LfpAccounting : IEquatable<LfpAccounting>
    {
        public LfpAccounting(XmlContent xmlContent, Hash xmlHash)
        {
            XmlContent = xmlContent;
            XmlHash = xmlHash;
        }

        public XmlContent XmlContent { get; }
        public Hash XmlHash { get; }


        public override string ToString()
        {
            return $"{XmlContent}-{XmlHash}";
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as LfpAccounting);
        }

        public bool Equals(LfpAccounting other)
        {
            // EqualityComparer.Default tolerates a null field on either side, so two instances
            // with the same null field compare equal instead of throwing.
            return other != null && EqualityComparer<XmlContent>.Default.Equals(XmlContent, other.XmlContent) && EqualityComparer<Hash>.Default.Equals(XmlHash, other.XmlHash);
        }

        public override int GetHashCode()
        {
            // HashCode.Combine accepts null fields and mixes the same two fields Equals compares,
            // so equal instances hash alike.
            return HashCode.Combine(XmlContent, XmlHash);
        }

        public static bool operator ==(LfpAccounting left, LfpAccounting right)
        {
            // Going through EqualityComparer.Default handles null operands without re-entering
            // this operator; the other types here use the same pattern.
            return EqualityComparer<LfpAccounting>.Default.Equals(left, right);
        }

        public static bool operator !=(LfpAccounting left, LfpAccounting right)
        {
            return !(left == right);
        }
    }

    /// <summary>
    /// Aggregate of one status, one usage and the accounting documents collected alongside them.
    /// </summary>
    public sealed class LfpData : IEquatable<LfpData>
    {
        public LfpData(LfpStatus status, LfpUsage usage, LfpAccounting accounting)
        {
            Status = status;
            Usage = usage;
            // Wraps the single accounting in a one-element array to seed the collection.
            Accountings = new HashSetCollection<LfpAccounting>(new LfpAccounting[] { accounting });
        }

        public LfpData(LfpStatus status, LfpUsage usage, IEnumerable<LfpAccounting> accountings)
        {
            Status = status;
            Usage = usage;
            // ToList enumerates the source once and throws ArgumentNullException on a null
            // sequence; Create screens out null accountings before reaching this constructor.
            Accountings = (HashSetCollection<LfpAccounting>)accountings.ToList();
        }

        public static LfpData Create(LfpStatus status, LfpUsage usage, IEnumerable<LfpAccounting> accountings)
        {
            // Any missing piece yields null instead of a partial LfpData, so callers must
            // null-check the result; an empty accountings sequence still passes, while a null
            // usage with valid status and accountings returns null.
            if (status != null && usage != null && accountings != null)
                return new LfpData(status, usage, accountings);
            else
                return null;
        }
        
        public LfpStatus Status { get;}

        public LfpUsage Usage { get; }

        public HashSetCollection<LfpAccounting> Accountings { get; }


        public override bool Equals(object obj)
        {
            return Equals(obj as LfpData);
        }

        public bool Equals(LfpData other)
        {
            // Accountings are compared through HashSetCollection's own Equals rather than item by
            // item here.
            return other != null && EqualityComparer<LfpStatus>.Default.Equals(Status, other.Status) && EqualityComparer<LfpUsage>.Default.Equals(Usage, other.Usage) && EqualityComparer<HashSetCollection<LfpAccounting>>.Default.Equals(Accountings, other.Accountings);
        }

        public override int GetHashCode()
        {
            // Accountings contribute their own GetHashCode, matching the comparison Equals uses
            // for that field.
            return HashCode.Combine(Status, Usage, Accountings);
        }

        public static bool operator ==(LfpData left, LfpData right)
        {
            return EqualityComparer<LfpData>.Default.Equals(left, right);
        }

        public static bool operator !=(LfpData left, LfpData right)
        {
            return !(left == right);
        }
    }

    /// <summary>
    /// Status document counterpart of LfpAccounting, with the same shape and field-wise equality.
    /// </summary>
    public sealed class LfpStatus : IEquatable<LfpStatus>
    {
        public LfpStatus(XmlContent xmlContent, Hash xmlHash)
        {
            XmlContent = xmlContent;
            XmlHash = xmlHash;
        }

        public XmlContent XmlContent { get; }
        public Hash XmlHash { get; }

        public override string ToString()
        {
            return $"{XmlContent}-{XmlHash}";
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as LfpStatus);
        }

        public bool Equals(LfpStatus other)
        {
            // Both text and hash must match: identical XML text with a different hash is not
            // equal.
            return other != null && EqualityComparer<XmlContent>.Default.Equals(XmlContent, other.XmlContent) && EqualityComparer<Hash>.Default.Equals(XmlHash, other.XmlHash);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(XmlContent, XmlHash);
        }

        public static bool operator ==(LfpStatus left, LfpStatus right)
        {
            return EqualityComparer<LfpStatus>.Default.Equals(left, right);
        }

        public static bool operator !=(LfpStatus left, LfpStatus right)
        {
            return !(left == right);
        }
    }

    /// <summary>
    /// Usage document counterpart of LfpStatus, with the same field-wise equality.
    /// </summary>
    public sealed class LfpUsage : IEquatable<LfpUsage>
    {
        public LfpUsage(XmlContent xmlContent, Hash xmlHash)
        {
            XmlContent = xmlContent;
            XmlHash = xmlHash;
        }

        public XmlContent XmlContent { get; }
        public Hash XmlHash { get; }

        public override string ToString()
        {
            return $"{XmlContent}-{XmlHash}";
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as LfpUsage);
        }

        public bool Equals(LfpUsage other)
        {
            return other != null && EqualityComparer<XmlContent>.Default.Equals(XmlContent, other.XmlContent) && EqualityComparer<Hash>.Default.Equals(XmlHash, other.XmlHash);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(XmlContent, XmlHash);
        }

        public static bool operator ==(LfpUsage left, LfpUsage right)
        {
            return EqualityComparer<LfpUsage>.Default.Equals(left, right);
        }

        public static bool operator !=(LfpUsage left, LfpUsage right)
        {
            return !(left == right);
        }
    }
}
