/*
 * Holds HTTP requests as a set: both constructors copy the given requests into a HashSet, which
 * drops duplicates using the requests' own Equals and GetHashCode. Equality, hashing and the ==
 * operators ignore order, so two collections built from the same requests in different orders
 * compare equal and hash alike.
 */
using PELDARIX.Edge.Collector.Definition;
using System.Collections;

namespace PELDARIX.Edge.Collector.HTTP.Definition;

public sealed class CollectDetailsCollectionHttp : IEquatable<CollectDetailsCollectionHttp>, IEnumerable<ICollectHttpRequest>
{
    private readonly HashSet<ICollectHttpRequest> _Items;

    public CollectDetailsCollectionHttp(IEnumerable<ICollectHttpRequest> items)
    {
        // A null sequence makes the HashSet constructor throw ArgumentNullException.
        _Items = new(items);
    }

    public CollectDetailsCollectionHttp(params ICollectHttpRequest[] items)
    {
        // Calling with no arguments gives an empty set, whose hash is 0.
        _Items = new(items);
    }

    public override bool Equals(object? obj) => Equals(obj as CollectDetailsCollectionHttp);

    /// <summary>
    /// Equal when both hold the same requests, in any order.
    /// </summary>
    public bool Equals(CollectDetailsCollectionHttp? other) =>
        other is not null &&
        _Items.SetEquals(other._Items);

    /// <summary>
    /// Enumeration follows the HashSet's internal order, not the order the requests were given in.
    /// </summary>
    public IEnumerator<ICollectHttpRequest> GetEnumerator() => _Items.GetEnumerator();

    /// <summary>
    /// XOR of the requests' hashes, so the order of the set does not change it.
    /// </summary>
    public override int GetHashCode() => _Items.Aggregate(0, (hash, item) => hash ^ (item?.GetHashCode() ?? 0));

    /// <summary>
    /// Count is taken after duplicates are dropped, so three requests where two are equal show 2.
    /// </summary>
    public override string ToString() => $"CollectDetails: {_Items.Count}";

    IEnumerator IEnumerable.GetEnumerator() => _Items.GetEnumerator();


    public static bool operator ==(CollectDetailsCollectionHttp? left, CollectDetailsCollectionHttp? right) => EqualityComparer<CollectDetailsCollectionHttp>.Default.Equals(left, right);

    public static bool operator !=(CollectDetailsCollectionHttp? left, CollectDetailsCollectionHttp? right) => !(left == right);
}
