/*
 * Models one observed value change for an OID and a collection of such changes. A change always
 * carries the new value in To and may carry the earlier value, with the time it was valid, in
 * From. Both types compare by value: a change by its From and To, and the collection by handing
 * equality and hashing to the inner collection, so their meaning follows that type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELTERIX.Snmp.Definition;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Collector.SNMP
{

    public sealed class PduTagChange : IEquatable<PduTagChange>
    {
        /// <summary>
        /// From is null when only the current value is known; the grouping extensions then leave
        /// this change out of the old values.
        /// </summary>
        public PduTagChange(PduTagSingleWithDate? from, PduTagSingle to)
        {
            From = from;
            To = to;
        }


        /// <summary>
        /// May be null if ony the 'to' is known.
        /// </summary>
        public PduTagSingleWithDate? From { get; }

        /// <summary>
        /// The 'to' is always known.
        /// </summary>
        public PduTagSingle To { get; }

        #region equals
        public override bool Equals(object? obj)
        {
            return Equals(obj as PduTagChange);
        }

        public bool Equals(PduTagChange? other)
        {
            // From is compared through PduTagSingleWithDate equality, so two changes with the same
            // earlier value but a different date are not equal.
            return other != null &&
                   EqualityComparer<PduTagSingleWithDate?>.Default.Equals(From, other.From) &&
                   EqualityComparer<PduTagSingle>.Default.Equals(To, other.To);
        }

        public override int GetHashCode()
        {
            // HashCode.Combine accepts a null From, so a change without an earlier value still
            // hashes.
            return HashCode.Combine(From, To);
        }
        public static bool operator ==(PduTagChange? left, PduTagChange? right)
        {
            // The default comparer handles null on either side, so two null changes compare equal
            // and null never equals an instance.
            return EqualityComparer<PduTagChange?>.Default.Equals(left, right);
        }

        public static bool operator !=(PduTagChange? left, PduTagChange? right)
        {
            return !(left == right);
        }
        #endregion equals
    }

    /// <summary>
    /// Groups a set of PduTagSingle
    /// </summary>
    public sealed class PduTagChangeCollection :
        IEnumerable<PduTagChange>, IEquatable<PduTagChangeCollection>
    {
        #region member

        /// <summary>
        /// All storage, enumeration order, equality and hash code of the collection come from this
        /// inner collection.
        /// </summary>
        private readonly HashSetCollection<PduTagChange> _Items;

        public PduTagChangeCollection(IEnumerable<PduTagChange> items)
        {
            _Items = new HashSetCollection<PduTagChange>(items);
        }

        /// <summary>
        /// The params overload lets callers write new PduTagChangeCollection() for an empty set, or
        /// list changes inline.
        /// </summary>
        public PduTagChangeCollection(params PduTagChange[] items)
        {
            _Items = new HashSetCollection<PduTagChange>(items);
        }

        /// <summary>
        /// Empty instance
        /// </summary>
        public static PduTagChangeCollection EMPTY = new PduTagChangeCollection(Array.Empty<PduTagChange>());

        #endregion member


        #region equals

        public override bool Equals(object? obj)
        {
            return Equals(obj as PduTagChangeCollection);
        }

        public override int GetHashCode()
        {
            // Delegates to the inner collection so the hash stays consistent with Equals below.
            return _Items.GetHashCode();
        }

        public bool Equals(PduTagChangeCollection? other)
        {
            return other != null &&
                   _Items.Equals(other._Items);
        }

        public IEnumerator<PduTagChange> GetEnumerator()
        {
            return _Items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _Items.GetEnumerator();
        }


        public static bool operator ==(PduTagChangeCollection? left, PduTagChangeCollection? right)
        {
            return EqualityComparer<PduTagChangeCollection?>.Default.Equals(left, right);
        }

        public static bool operator !=(PduTagChangeCollection? left, PduTagChangeCollection? right)
        {
            return !(left == right);
        }
        #endregion equals
    }
}
