/*
 * Models SNMP credentials and reuses equal instances of them. SnmpProtocolV1 and SnmpProtocolV3
 * each pair a read context with a write context. SnmpProtocol wraps one of those under a
 * ProtocolID and a version, and SnmpProtocolCollection holds an ordered list of protocols. The V1,
 * V3 and collection types are built only through static Create methods that look the value up in a
 * static ConcurrentDictionary, so equal inputs return one shared instance. A protocol's identity
 * is its ProtocolID alone, while collection equality also compares the V1/V2 and V3 details.
 * EndPointAndProtocol joins an endpoint and a protocol into one comparable value, and
 * ProtocolExtensions picks the read or write context by version.
 */
using WELTERIX.Snmp.Definition;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
namespace PELDARIX.Edge.Collector.SNMP.ProtocolDef
{
    /// <summary>
    /// Value type for keying by endpoint plus protocol; because SnmpProtocol equality looks only at
    /// ProtocolID, two instances with the same endpoint and protocol ID are equal even when their
    /// credentials differ.
    /// </summary>
    public class EndPointAndProtocol : IEquatable<EndPointAndProtocol>
    {
        public EndPointAndProtocol(EndPoint endPoint, SnmpProtocol protocol)
        {
            EndPoint = endPoint;
            Protocol = protocol;
        }
        public EndPoint EndPoint { get; }
        public SnmpProtocol Protocol { get; }
        public override bool Equals(object obj) => obj is EndPointAndProtocol other && Equals(other);
        /// <summary>
        /// The default comparers treat two null members as equal, so a pair with a null EndPoint
        /// still compares and hashes without throwing.
        /// </summary>
        public bool Equals(EndPointAndProtocol other) => other != null && EqualityComparer<EndPoint>.Default.Equals(EndPoint, other.EndPoint) && EqualityComparer<SnmpProtocol>.Default.Equals(Protocol, other.Protocol);
        public override int GetHashCode()
        {
            int hashCode = 1635532145;
            // Each member's hash is folded in by multiply-then-add, so swapping EndPoint and
            // Protocol values would give a different result.
            hashCode = hashCode * -1521134295 + EqualityComparer<EndPoint>.Default.GetHashCode(EndPoint);
            hashCode = hashCode * -1521134295 + EqualityComparer<SnmpProtocol>.Default.GetHashCode(Protocol);
            return hashCode;
        }
        #region Operators
        /// <summary>
        /// EqualityComparer.Default handles nulls before calling Equals: two nulls are equal, and
        /// one null is unequal, with no NullReferenceException.
        /// </summary>
        public static bool operator ==(EndPointAndProtocol left, EndPointAndProtocol right) => EqualityComparer<EndPointAndProtocol>.Default.Equals(left, right);
        public static bool operator !=(EndPointAndProtocol left, EndPointAndProtocol right) => !(left == right);
        #endregion
        public override string ToString() => $"{EndPoint},{Protocol}";
    }

    public static class ProtocolExtensions
    {
        /// <summary>
        /// Returns the read context of whichever detail block matches VersionID; the other block is
        /// its EMPTY fallback, so reading the wrong one would yield empty credentials rather than
        /// null.
        /// </summary>
        public static SnmpContext SnmpContextRead(this SnmpProtocol protocol)
            => protocol.VersionID != WELTERIX.Snmp.Enums.ProtocolVersion_Values.V1   // If version is not 1, it must be 3
                    ? protocol.ProtocolV3.Read
                    : protocol.ProtocolV1.Read;
        public static SnmpContext SnmpContextWrite(this SnmpProtocol protocol)
            => protocol.VersionID != WELTERIX.Snmp.Enums.ProtocolVersion_Values.V1   // If version is not 1, it must be 3
                    ? protocol.ProtocolV3.Write
                    : protocol.ProtocolV1.Write;
    }

    /// <summary>
    /// Strongly typed wrapper over a Guid so protocol IDs cannot be mixed up with other Guids;
    /// equality, hashing and text all come from Value.
    /// </summary>
    public readonly struct ProtocolID : IEquatable<ProtocolID>
    {
        private static Guid _ProtocolIDGuidForPUBLIC = Guid.Parse("1E8A58C6-0F3B-44BC-8C4F-3753E03EE7D0");
        /// <summary>
        /// Shared identifier for the built-in public protocol, used by SnmpProtocol.PUBLIC.
        /// </summary>
        public static ProtocolID PUBLIC = new ProtocolID(_ProtocolIDGuidForPUBLIC);

        public ProtocolID(Guid value) => Value = value;
        public Guid Value { get; }
        public override bool Equals(object obj) => obj is ProtocolID iD && Equals(iD);
        public bool Equals(ProtocolID other) => Value.Equals(other.Value);
        public override int GetHashCode() => HashCode.Combine(Value);
        public override string ToString() => Value.ToString();
        #region Operators
        public static bool operator ==(ProtocolID left, ProtocolID right) => left.Equals(right);
        public static bool operator !=(ProtocolID left, ProtocolID right) => !(left == right);
        #endregion
    }

    /// <summary>
    /// Holds exactly one credential block, chosen by which Create overload is used: the V1 overload
    /// sets VersionID to V1 and fills _V1V2, while the V3 overload sets V3 and fills _V3.
    /// </summary>
    public sealed class SnmpProtocol : IEquatable<SnmpProtocol>
    {
        /// <summary>
        /// Ready-made V1 protocol that uses the public community for both read and write, under the
        /// fixed ProtocolID.PUBLIC.
        /// </summary>
        public static SnmpProtocol PUBLIC = SnmpProtocol.Create(ProtocolID.PUBLIC, SnmpProtocolV1.Create(SnmpCommunity.PUBLIC));

        private SnmpProtocolV1 _V1V2;
        private SnmpProtocolV3 _V3;
        public ProtocolID ProtocolID { get; }
        /// <summary>
        /// The block that was not supplied stays null and is replaced here by the shared EMPTY
        /// instance, so callers and collection equality never meet null.
        /// </summary>
        public SnmpProtocolV1 ProtocolV1 => _V1V2 ?? SnmpProtocolV1.EMPTY;
        public SnmpProtocolV3 ProtocolV3 => _V3 ?? SnmpProtocolV3.EMPTY;
        /// <summary>
        /// The initializer is overwritten by both constructors, so VersionID always ends up as V1
        /// or V3.
        /// </summary>
        public WELTERIX.Snmp.Enums.ProtocolVersion_Values VersionID { get; } = WELTERIX.Snmp.Enums.ProtocolVersion_Values.V1;

        private SnmpProtocol(ProtocolID protocolID, SnmpProtocolV1 details)
        {
            VersionID = WELTERIX.Snmp.Enums.ProtocolVersion_Values.V1;
            ProtocolID = protocolID;
            _V1V2 = details;
        }
        private SnmpProtocol(ProtocolID protocolID, SnmpProtocolV3 v3Details)
        {
            VersionID = WELTERIX.Snmp.Enums.ProtocolVersion_Values.V3;
            ProtocolID = protocolID;
            _V3 = v3Details;
        }
        public static SnmpProtocol Create(ProtocolID protocolID, SnmpProtocolV1 details) => new SnmpProtocol(protocolID, details);
        public static SnmpProtocol Create(ProtocolID protocolID, SnmpProtocolV3 v3Details) => new SnmpProtocol(protocolID, v3Details);
        /// <summary>
        /// Like PUBLIC, but under a caller-chosen ID, so several public protocols can coexist in
        /// one collection.
        /// </summary>
        public static SnmpProtocol Public(ProtocolID protocolID) => Create(protocolID, SnmpProtocolV1.Create(SnmpCommunity.PUBLIC));
        public override string ToString()
        {
            // V3 text shows each context's ContextName plus the ProtocolID, while V1 text shows
            // the read and write community values.
            string text = this.VersionID switch
            {
                WELTERIX.Snmp.Enums.ProtocolVersion_Values.V3 => $"V3 Read[{_V3?.Read?.ContextName.Value}, {ProtocolID.Value}], Write[{_V3?.Write?.ContextName.Value}, {ProtocolID.Value}]",
                WELTERIX.Snmp.Enums.ProtocolVersion_Values.V2 => $"V2 Read[{_V1V2?.Read?.Community.Value}], Write[{_V1V2?.Write?.Community.Value}]",
                WELTERIX.Snmp.Enums.ProtocolVersion_Values.V1 => $"V1 Read[{_V1V2?.Read?.Community.Value}], Write[{_V1V2?.Write?.Community?.Value}]",
                _ => "Protocol not defined"
            };
            return text;
        }
        public override bool Equals(object obj) => obj is SnmpProtocol protocol && this.Equals(protocol);
        /// <summary>
        /// Equality and hashing use only ProtocolID, so two protocols with different communities or
        /// contexts but the same ID count as equal; a collection also compares their details.
        /// </summary>
        public bool Equals(SnmpProtocol other) => other != null ? this.ProtocolID.Equals(other.ProtocolID) : false;
        public override int GetHashCode() => HashCode.Combine(this.ProtocolID);

        #region Operators
        public static bool operator ==(SnmpProtocol left, SnmpProtocol right) => EqualityComparer<SnmpProtocol>.Default.Equals(left, right);
        public static bool operator !=(SnmpProtocol left, SnmpProtocol right) => !(left == right);
        #endregion
    }

    /// <summary>
    /// Ordered, read-only list of protocols whose instances are shared: Create returns an already
    /// cached collection whenever an equal one exists.
    /// </summary>
    public class SnmpProtocolCollection : IEnumerable<SnmpProtocol>, IEquatable<SnmpProtocolCollection>
    {
        private readonly List<SnmpProtocol> _Items;
        private static ConcurrentDictionary<SnmpProtocolCollection, SnmpProtocolCollection> _Cache = new ConcurrentDictionary<SnmpProtocolCollection, SnmpProtocolCollection>();

        private SnmpProtocolCollection(IEnumerable<SnmpProtocol> items) => _Items = items.ToList();

        public static SnmpProtocolCollection Create(IEnumerable<SnmpProtocol> items)
        {
            var collection = new SnmpProtocolCollection(items);
            // GetOrAdd returns the stored instance when an equal collection is already cached, so
            // the freshly built one is discarded and callers share references.
            return _Cache.GetOrAdd(collection, collection);
        }
        public static SnmpProtocolCollection Create(params SnmpProtocol[] items)
            => Create(items.AsEnumerable());
        /// <summary>
        /// Matches by SnmpProtocol.Equals, so a protocol with the same ID but different credentials
        /// still counts as contained.
        /// </summary>
        public bool Contains(SnmpProtocol protocol)
            => _Items.Any(p => p.Equals(protocol));
        public IEnumerator<SnmpProtocol> GetEnumerator() => _Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _Items.GetEnumerator();
        public SnmpProtocol this[int index] => _Items[index];
        public int Count => _Items.Count;

        /// <summary>
        /// Index 0 doubles as the default: a null guid or an unknown ID both return 0. For example,
        /// with IDs A, B and C, asking for B gives 1 and asking for D gives 0. An empty collection
        /// also returns 0.
        /// </summary>
        public int IndexOfOrDefault(Guid? guid)
        {
            if (!guid.HasValue)
                return 0;

            for (int i = 0; i < _Items.Count; i++)
                if (_Items[i].ProtocolID.Value.Equals(guid))
                    return i;

            return 0;
        }

        /// <summary>
        /// Protocols are joined with "|" in list order; an empty collection gives an empty string.
        /// </summary>
        public override string ToString() => string.Join("|", _Items) ?? "";
        public override bool Equals(object obj) => this.Equals(obj as SnmpProtocolCollection);
        /// <summary>
        /// Order matters here: the same protocols in a different order are not equal, even though
        /// the XOR hash below gives both orders the same value. Each pair must match in its V1/V2
        /// and V3 details too, so the cache never hands back a list with older credentials.
        /// </summary>
        public bool Equals(SnmpProtocolCollection other)
        {
            if (other == null)
                return false;

            if (this._Items.Count != other._Items.Count)
                return false;

            for (int i = 0; i < _Items.Count; i++)
            {
                // The ProtocolID test comes first; the detail tests then catch same-ID entries
                // whose communities or contexts changed.
                if (!this[i].Equals(other[i]) || !this[i].ProtocolV1.Equals(other[i].ProtocolV1) || !this[i].ProtocolV3.Equals(other[i].ProtocolV3))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// An empty list hashes to 0, and two items with the same ID cancel out under XOR, so [P,
        /// P] also hashes to 0; Equals still tells such lists apart.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            for (int i = 0; i < _Items.Count; i++)
                hash = hash ^ this[i].GetHashCode();
            return hash;
        }

        #region Operators
        public static bool operator ==(SnmpProtocolCollection left, SnmpProtocolCollection right) => EqualityComparer<SnmpProtocolCollection>.Default.Equals(left, right);
        public static bool operator !=(SnmpProtocolCollection left, SnmpProtocolCollection right) => !(left == right);
        #endregion
    }

    /// <summary>
    /// SNMP V1 or V2 (both are with community write/read)
    /// </summary>
    public sealed class SnmpProtocolV1 : IEquatable<SnmpProtocolV1>
    {
        /// <summary>
        /// Assigned in the static constructor, which runs after the _Cache initializer, so the
        /// Create call there finds the dictionary ready.
        /// </summary>
        public static SnmpProtocolV1 EMPTY;
        private static ConcurrentDictionary<Key, SnmpProtocolV1> _Cache = new ConcurrentDictionary<Key, SnmpProtocolV1>();

        public SnmpContextV1 Read { get; }
        public SnmpContextV1 Write { get; }

        private SnmpProtocolV1(SnmpContextV1 read, SnmpContextV1 write)
        {
            Read = read;
            Write = write;
        }

        static SnmpProtocolV1()
        {
            EMPTY = Create(SnmpCommunity.EMPTY);
        }

        /// <summary>
        /// Uses one community for both directions, which is how PUBLIC and EMPTY are built.
        /// </summary>
        public static SnmpProtocolV1 Create(SnmpCommunity readAndWriteCommunity)
            => Create(readAndWriteCommunity, readAndWriteCommunity);
        public static SnmpProtocolV1 Create(SnmpContextV1 read,
                                            SnmpContextV1 write)
        {
            var key = new Key(read, write);
            // Key is a record, so lookup compares Read and Write through their own equality;
            // concurrent callers with equal keys get back the single stored instance.
            return _Cache.GetOrAdd(key, k => new SnmpProtocolV1(k.Read, k.Write));
        }

        public static SnmpProtocolV1 Create(SnmpCommunity read,
                                      SnmpCommunity write)
            => Create(new SnmpContextV1(read), new SnmpContextV1(write));

        public override bool Equals(object obj) => obj is SnmpProtocolV1 other
                                                   && Equals(other);
        public bool Equals(SnmpProtocolV1 other) => other != null &&
                                                    EqualityComparer<SnmpContextV1>.Default.Equals(Read, other.Read) &&
                                                    EqualityComparer<SnmpContextV1>.Default.Equals(Write, other.Write);
        public override int GetHashCode()
        {
            return HashCode.Combine(Read, Write);
        }
        #region Operators
        public static bool operator ==(SnmpProtocolV1 left, SnmpProtocolV1 right) => EqualityComparer<SnmpProtocolV1>.Default.Equals(left, right);
        public static bool operator !=(SnmpProtocolV1 left, SnmpProtocolV1 right) => !(left == right);
        #endregion
        /// <summary>
        /// Cache key; record value equality lets two separately built context pairs find the same
        /// cached protocol.
        /// </summary>
        record Key(SnmpContextV1 Read, SnmpContextV1 Write);
    }

    public class SnmpProtocolV3 : IEquatable<SnmpProtocolV3>
    {
        public static SnmpProtocolV3 EMPTY;
        private static ConcurrentDictionary<Key, SnmpProtocolV3> _Cache = new ConcurrentDictionary<Key, SnmpProtocolV3>();

        public SnmpContextV3 Read { get; }
        public SnmpContextV3 Write { get; }

        private SnmpProtocolV3(SnmpContextV3 read, SnmpContextV3 write)
        {
            // A null context makes the factory in Create throw, so nothing is added to the cache
            // for that key.
            Read = read ?? throw new ArgumentNullException(nameof(read));    // V3 has no options for read write within the context, in V1 there are read | write properties
            Write = write ?? throw new ArgumentNullException(nameof(write)); // V3 has no options for read write within the context, in V1 there are read | write properties
        }

        static SnmpProtocolV3()
        {
            // Builds the V3 fallback through the cache, so any later Create with two empty
            // contexts returns this same instance.
            EMPTY = Create(SnmpContextV3.EMPTY, SnmpContextV3.EMPTY);
        }
        public static SnmpProtocolV3 Create(SnmpContextV3 read, SnmpContextV3 write)
        {
            var key = new Key(read, write);
            // GetOrAdd may run the factory more than once under contention, but every caller
            // receives the single value that was stored.
            return _Cache.GetOrAdd(key, k => new SnmpProtocolV3(k.Read, k.Write));
        }
        public static SnmpProtocolV3 Create(SnmpContextV3 readAndWrite)
            => Create(readAndWrite, readAndWrite);
        public override bool Equals(object obj) => obj is SnmpProtocolV3 other
                                                   && Equals(other);
        public bool Equals(SnmpProtocolV3 other) => other != null &&
                                                    EqualityComparer<SnmpContextV3>.Default.Equals(Read, other.Read) &&
                                                    EqualityComparer<SnmpContextV3>.Default.Equals(Write, other.Write);
        public override int GetHashCode()
        {
            // Same multiply-then-add scheme as EndPointAndProtocol, so Read and Write contribute
            // in order.
            int hashCode = 1173745321;
            hashCode = hashCode * -1521134295 + EqualityComparer<SnmpContextV3>.Default.GetHashCode(Read);
            hashCode = hashCode * -1521134295 + EqualityComparer<SnmpContextV3>.Default.GetHashCode(Write);
            return hashCode;
        }
        #region Operators
        public static bool operator==(SnmpProtocolV3 left, SnmpProtocolV3 right) => EqualityComparer<SnmpProtocolV3>.Default.Equals(left, right);
        public static bool operator!=(SnmpProtocolV3 left,SnmpProtocolV3 right) => !(left == right);
        #endregion
        /// <summary>
        /// Cache key pairing the read and write V3 contexts by value.
        /// </summary>
        record Key(SnmpContextV3 Read, SnmpContextV3 Write);
    }
}
