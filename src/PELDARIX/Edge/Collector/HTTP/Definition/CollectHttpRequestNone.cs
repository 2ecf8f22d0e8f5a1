/*
 * Request type with no data: every non-null instance equals every other and all hash to 0, so a
 * HashSet keeps at most one of them.
 */
using PELDARIX.Edge.Collector.Definition;

namespace PELDARIX.Edge.Collector.HTTP.Definition;

public class CollectHttpRequestNone : ICollectHttpRequest, ICollectDetails, IEquatable<CollectHttpRequestNone>
{
    public override bool Equals(object? obj) => Equals(obj as CollectHttpRequestNone);

    public bool Equals(CollectHttpRequestNone? other) =>
        other is not null;

    /// <summary>
    /// A constant 0 matches Equals, which holds for any two non-null instances.
    /// </summary>
    public override int GetHashCode() => 0;


    public static bool operator ==(CollectHttpRequestNone? left, CollectHttpRequestNone? right) => EqualityComparer<CollectHttpRequestNone>.Default.Equals(left, right);

    public static bool operator !=(CollectHttpRequestNone? left, CollectHttpRequestNone? right) => !(left == right);
}
