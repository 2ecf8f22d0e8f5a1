/*
 * Immutable message that carries a walk result for an endpoint device, together with the send
 * time, the DcaIdentifiers and the WalkIdentifiers. Value equality and the hash code cover all
 * five members, so two notifications are equal only when every member matches, SentAt included.
 */
using PELDARIX.Common;
using PELDARIX.Edge.Common.Definition;
using PELDARIX.Edge.Common.Walk;
using WELTERIX.Snmp.Definition;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Common.Notification;

public sealed class WalkNotification : IEquatable<WalkNotification>
{
    public DateTime SentAt { get; }
    public DcaIdentifiers DcaIdentifiers { get; }
    public IEndPointDevice EndPointDevice { get; }
    public WalkIdentifiers WalkIdentifiers { get; }
    /// <summary>
    /// Compared with the default comparer, so equality for this member rests on
    /// PduTagSingleCollection's own Equals.
    /// </summary>
    public PduTagSingleCollection WalkResult { get; }

    public WalkNotification(
        DateTime sentAt,
        DcaIdentifiers dcaIdentifiers,
        IEndPointDevice endPointDevice,
        WalkIdentifiers walkIdentifiers,
        PduTagSingleCollection walkResult)
    {
        // Values are stored as passed, with no null checks.
        SentAt = sentAt;
        DcaIdentifiers = dcaIdentifiers;
        EndPointDevice = endPointDevice;
        WalkIdentifiers = walkIdentifiers;
        WalkResult = walkResult;
    }

    /// <inheritdoc />
    public override bool Equals(object? obj) => Equals(obj as WalkNotification);

    /// <inheritdoc />
    public bool Equals(WalkNotification? other) =>
        other != null &&
               SentAt == other.SentAt &&
               DcaIdentifiers.Equals(other.DcaIdentifiers) &&
               EqualityComparer<IEndPointDevice>.Default.Equals(EndPointDevice, other.EndPointDevice) &&
               EqualityComparer<WalkIdentifiers>.Default.Equals(WalkIdentifiers, other.WalkIdentifiers) &&
               EqualityComparer<PduTagSingleCollection>.Default.Equals(WalkResult, other.WalkResult);

    /// <inheritdoc />
    public override int GetHashCode() => HashCode.Combine(SentAt, DcaIdentifiers, EndPointDevice, WalkIdentifiers, WalkResult);
    /// <summary>
    /// The default comparer treats two nulls as equal and one null as unequal, and it calls Equals
    /// only when both are set.
    /// </summary>
    public static bool operator ==(WalkNotification? left, WalkNotification? right) => EqualityComparer<WalkNotification>.Default.Equals(left, right);
    public static bool operator !=(WalkNotification? left, WalkNotification? right) => !(left == right);
}
