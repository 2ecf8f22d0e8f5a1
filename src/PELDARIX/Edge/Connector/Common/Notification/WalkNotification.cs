/*
 * Holds one walk result together with the time it was sent, the sending DCA identifiers, the
 * device and the walk identifiers. All five values are set once in the constructor and never
 * change. Equality and hashing both cover all five values, so two notifications match only if
 * every part matches.
 */
using System;
using System.Collections.Generic;
using PELDARIX.Edge.Common.Definition;
using PELDARIX.Edge.Connector.Basic;
using PELDARIX.Edge.Connector.Common.Walk;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Connector.Common.Notification
{
    public sealed class WalkNotification: IEquatable<WalkNotification>
    {
        public DateTime SentAt { get; }
        
        public DcaIdentifiers DcaIdentifiers { get; }
        
        public IEndPointDevice EndPointDevice { get; }
        
        public WalkIdentifiers WalkIdentifiers { get; }

        public PduTagSingleCollection WalkResult { get; }

        public WalkNotification(DateTime sentAt,
                                DcaIdentifiers dcaIdentifiers,
                                IEndPointDevice endPointDevice,
                                WalkIdentifiers walkIdentifiers,
                                PduTagSingleCollection walkResult)
        {
            // Arguments are stored as given, with no null or range checks.
            SentAt = sentAt;
            DcaIdentifiers = dcaIdentifiers;
            EndPointDevice = endPointDevice;
            WalkIdentifiers = walkIdentifiers;
            WalkResult = walkResult;
        }

        public override bool Equals(Object obj) => Equals(obj as WalkNotification);
        
        /// <summary>
        /// SentAt uses DateTime ==, which compares ticks only. DcaIdentifiers is compared by
        /// calling its Equals directly, while the other three values go through
        /// EqualityComparer.Default, which accepts null on either side. Whether WalkResult compares
        /// by content depends on PduTagSingleCollection's own Equals.
        /// </summary>
        public bool Equals(WalkNotification other) =>
            other != null && SentAt == other.SentAt && DcaIdentifiers.Equals(other.DcaIdentifiers) &&
            EqualityComparer<IEndPointDevice>.Default.Equals(EndPointDevice, other.EndPointDevice) &&
            EqualityComparer<WalkIdentifiers>.Default.Equals(WalkIdentifiers, other.WalkIdentifiers) &&
            EqualityComparer<PduTagSingleCollection>.Default.Equals(WalkResult, other.WalkResult);

        /// <summary>
        /// Hashes the same five values that Equals compares, so equal instances hash alike when
        /// each value's hash agrees with its Equals.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(SentAt, DcaIdentifiers, EndPointDevice, WalkIdentifiers, WalkResult);

        public static bool operator ==(WalkNotification left, WalkNotification right) => System.Collections.Generic.EqualityComparer<WalkNotification>.Default.Equals(left, right);

        public static bool operator !=(WalkNotification left, WalkNotification right) => !(left == right);
    }
    
}
