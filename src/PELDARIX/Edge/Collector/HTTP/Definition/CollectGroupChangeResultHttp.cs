/*
 * Pairs two ValuesAndChangeSetsHttp results, Trigger and OnTrigger, and compares them by value.
 * Two results are equal when both parts are equal under ValuesAndChangeSetsHttp's own Equals, and
 * the hash combines the same two parts. TriggerHttp and HttpSettings, also declared here, have no
 * members and compare by reference.
 */
namespace PELDARIX.Edge.Collector.HTTP.Definition;

public class TriggerHttp
{
}

public class HttpSettings
{
}



public class CollectGroupChangeResultHttp : IEquatable<CollectGroupChangeResultHttp>
{
    public CollectGroupChangeResultHttp(ValuesAndChangeSetsHttp trigger, ValuesAndChangeSetsHttp onTrigger)
    {
        Trigger = trigger;
        OnTrigger = onTrigger;
    }

    public ValuesAndChangeSetsHttp Trigger { get; }

    public ValuesAndChangeSetsHttp OnTrigger { get; }

    public override bool Equals(object? obj) => Equals(obj as CollectGroupChangeResultHttp);

    public bool Equals(CollectGroupChangeResultHttp? other) =>
        other is not null &&
        EqualityComparer<ValuesAndChangeSetsHttp>.Default.Equals(Trigger, other.Trigger) &&
        EqualityComparer<ValuesAndChangeSetsHttp>.Default.Equals(OnTrigger, other.OnTrigger);

    public override int GetHashCode() => HashCode.Combine(Trigger, OnTrigger);


    public static bool operator ==(CollectGroupChangeResultHttp? left, CollectGroupChangeResultHttp? right) => EqualityComparer<CollectGroupChangeResultHttp>.Default.Equals(left, right);

    public static bool operator !=(CollectGroupChangeResultHttp? left, CollectGroupChangeResultHttp? right) => !(left == right);

    /// <summary>
    /// Both parts point to the one ValuesAndChangeSetsHttp.EMPTY, and reading it runs that type's
    /// static constructor first, so neither part is null.
    /// </summary>
    public static CollectGroupChangeResultHttp EMPTY = new CollectGroupChangeResultHttp(ValuesAndChangeSetsHttp.EMPTY, ValuesAndChangeSetsHttp.EMPTY);
}
