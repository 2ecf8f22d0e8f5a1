using PELDARIX.Edge.Collector.Definition;
using WELTERIX.Snmp.Definition;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

/// <summary>
/// An oid to collect using SNMP. Note that it has been called "Collect Snmp" to define this type as opposed to oid which is Snmp only and so has no need to be defined. This is a platform abstraction. Also note that this is defined to be opaque to it's computation, which means that it doesn't know about the communication to the device. And by definition, therefore does not choose the timeouts and so on. It only knows what it wants from the device. It's up to the communication layer to choose it's parameters to interact with the device.
/// </summary>
public sealed class CollectSnmpRequest : ICollectDetails, IEquatable<CollectSnmpRequest>
{
    /// <summary>
    /// The oid to collect.
    /// </summary>
    public Oid Oid { get; }

    /// <summary>
    /// The kind of snmp collection, for example, a Get of a single oid for a single name, or Walk of a tree with many names.
    /// </summary>
    public CollectKind_Values Kind { get; }

    /// <summary>
    /// Both values take part in equality, so the same oid asked as Get and as SubTree gives two
    /// distinct requests.
    /// </summary>
    public CollectSnmpRequest(Oid oid, CollectKind_Values kind)
    {
        Oid = oid;
        Kind = kind;
    }

    public override bool Equals(object obj) => Equals(obj as CollectSnmpRequest);
    /// <summary>
    /// A null argument compares unequal, and the oid comparison uses Oid's own equality.
    /// </summary>
    public bool Equals(CollectSnmpRequest other) => other != null && EqualityComparer<Oid>.Default.Equals(Oid, other.Oid) && Kind == other.Kind;
    /// <summary>
    /// Must stay in step with Equals, so that requests used as set or dictionary keys deduplicate
    /// on oid and kind together.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(Oid, Kind);
    /// <summary>
    /// Goes through the default comparer, so two nulls compare equal and a single null compares
    /// unequal without throwing.
    /// </summary>
    public static bool operator ==(CollectSnmpRequest left, CollectSnmpRequest right) => EqualityComparer<CollectSnmpRequest>.Default.Equals(left, right);
    public static bool operator !=(CollectSnmpRequest left, CollectSnmpRequest right) => !(left == right);
    public override string ToString() => $"{Kind.ToString()} {Oid.ToDottedString()}";
}
