/*
 * Groups a set of request and reply pairs with a set of result changes. Two groups are compared by
 * calling each collection's own Equals through EqualityComparer.Default, so whether they match by
 * content depends on the concrete IHashSetCollection type.
 */
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Collector.HTTP.Definition;

public class ValuesAndChangeSetsHttp : IEquatable<ValuesAndChangeSetsHttp>
{
    /// <summary>
    /// Assigned in the static constructor, which runs before any member of this type is first used,
    /// so CollectGroupChangeResultHttp.EMPTY always reads it already set.
    /// </summary>
    public static ValuesAndChangeSetsHttp EMPTY;

    static ValuesAndChangeSetsHttp()
    {
        // Both parts come from HashSetCollection's own EMPTY instances.
        EMPTY = new ValuesAndChangeSetsHttp(HashSetCollection<HttpRequestAndReply>.EMPTY, HashSetCollection<CollectHttpResultChange>.EMPTY);
    }

    public ValuesAndChangeSetsHttp(IHashSetCollection<HttpRequestAndReply> values, IHashSetCollection<CollectHttpResultChange> changeSets)
    {
        Values = values;
        ChangeSets = changeSets;
    }

    public IHashSetCollection<HttpRequestAndReply> Values { get; }

    public IHashSetCollection<CollectHttpResultChange> ChangeSets { get; }

    public override bool Equals(object? obj) => Equals(obj as ValuesAndChangeSetsHttp);

    public bool Equals(ValuesAndChangeSetsHttp? other) =>
        other is not null &&
        EqualityComparer<IHashSetCollection<HttpRequestAndReply>>.Default.Equals(Values, other.Values) &&
        EqualityComparer<IHashSetCollection<CollectHttpResultChange>>.Default.Equals(ChangeSets, other.ChangeSets);

    public override int GetHashCode() => HashCode.Combine(Values, ChangeSets);


    public static bool operator ==(ValuesAndChangeSetsHttp? left, ValuesAndChangeSetsHttp? right) => EqualityComparer<ValuesAndChangeSetsHttp>.Default.Equals(left, right);

    public static bool operator !=(ValuesAndChangeSetsHttp? left, ValuesAndChangeSetsHttp? right) => !(left == right);
}
