/*
 * Pairs a collection of PDU tag values with a collection of changes and gives the pair value
 * equality. Two instances are equal when both collections compare equal under their default
 * comparers, and the hash code combines the same two members.
 */
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP;

public class ValuesAndChangeSetsSnmp: IEquatable<ValuesAndChangeSetsSnmp>
{
    /// <summary>
    /// Shared instance holding both empty collections.
    /// </summary>
    public static ValuesAndChangeSetsSnmp EMPTY = new ValuesAndChangeSetsSnmp(PduTagSingleCollection.EMPTY, PduTagChangeCollection.EMPTY);
    public ValuesAndChangeSetsSnmp(PduTagSingleCollection values, PduTagChangeCollection changeSet)
    {
        Values = values;
        ChangeSet = changeSet;
    }
    public PduTagSingleCollection Values { get; }
    public PduTagChangeCollection ChangeSet { get; }

    public override bool Equals(object? obj)
    {
        // An object of another type casts to null and so compares unequal.
        return Equals(obj as ValuesAndChangeSetsSnmp);
    }

    public bool Equals(ValuesAndChangeSetsSnmp? other)
    {
        return other is not null &&
               EqualityComparer<PduTagSingleCollection>.Default.Equals(Values, other.Values) &&
               EqualityComparer<PduTagChangeCollection>.Default.Equals(ChangeSet, other.ChangeSet);
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(Values, ChangeSet);
    }

    public static bool operator ==(ValuesAndChangeSetsSnmp? left, ValuesAndChangeSetsSnmp? right)
    {
        // The default comparer handles nulls: two nulls are equal, and one null against an
        // instance is not.
        return EqualityComparer<ValuesAndChangeSetsSnmp>.Default.Equals(left, right);
    }

    public static bool operator !=(ValuesAndChangeSetsSnmp? left, ValuesAndChangeSetsSnmp? right)
    {
        return !(left == right);
    }
}
