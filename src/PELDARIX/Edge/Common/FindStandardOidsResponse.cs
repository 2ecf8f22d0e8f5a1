/*
 * Bundles the OIDs found for a device: one ping OID plus discover and identify OID collections,
 * compared by value. Equality and the hash both use all three values through their default
 * comparers. Whether two collections count as equal is therefore decided by OidCollection's own
 * Equals. EMPTY combines the empty OID with two empty collections.
 */
using System;
using System.Collections.Generic;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Common
{
    public class FindStandardOidsResponse : IEquatable<FindStandardOidsResponse>
    {
        public FindStandardOidsResponse(Oid pingOid,
            OidCollection discoverOids, OidCollection identifyOids)
        {
            PingOid = pingOid;
            DiscoverOids = discoverOids;
            IdentifyOids = identifyOids;
        }

        public Oid PingOid { get; }

        public OidCollection DiscoverOids { get; }

        public OidCollection IdentifyOids { get; }

        public static FindStandardOidsResponse EMPTY = new FindStandardOidsResponse(Oid.EMPTY, OidCollection.EMPTY, OidCollection.EMPTY);

        public override bool Equals(object? obj)
        {
            return Equals(obj as FindStandardOidsResponse);
        }

        public bool Equals(FindStandardOidsResponse? other)
        {
            // The is {} pattern rejects null before any member of other is read.
            return other is {} && 
                   EqualityComparer<Oid>.Default.Equals(PingOid, other.PingOid) &&
                   EqualityComparer<OidCollection>.Default.Equals(DiscoverOids, other.DiscoverOids) &&
                   EqualityComparer<OidCollection>.Default.Equals(IdentifyOids, other.IdentifyOids);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(PingOid, DiscoverOids, IdentifyOids);
        }

        /// <summary>
        /// The default comparer treats two nulls as equal and null against an instance as unequal.
        /// </summary>
        public static bool operator ==(FindStandardOidsResponse? left, FindStandardOidsResponse? right)
        {
            return EqualityComparer<FindStandardOidsResponse>.Default.Equals(left, right);
        }

        public static bool operator !=(FindStandardOidsResponse? left, FindStandardOidsResponse? right)
        {
            return !(left == right);
        }
    }
}
