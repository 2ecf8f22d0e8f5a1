/*
 * Carries the outcome of a collect-group run that found changes. It holds the group identity, the
 * device type found, and the SNMP and HTTP change parts. A null SNMP or HTTP part is replaced by
 * that part's EMPTY, so both are always set. Equality and hashing use the four stored parts. The
 * derived properties are left out, since they follow from those parts.
 */
using System;
using System.Collections.Generic;

using PELDARIX.Edge.Collector.Definition;
using PELDARIX.Edge.Collector.SNMP;
using PELDARIX.Edge.Collector.HTTP.Definition;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Connector.Common.Result
{
    public class CollectGroupChangeResult_ : IEquatable<CollectGroupChangeResult_>, ICollectGroupChangeResult
    {
        /// <summary>
        /// A shared placeholder built entirely from the EMPTY values of its parts.
        /// </summary>
        public static CollectGroupChangeResult_ EMPTY = new CollectGroupChangeResult_(CollectGroupIdentityDetails.EMPTY, DeviceTypeCollectedResult.EMPTY, CollectGroupChangeResultSnmp.EMPTY, CollectGroupChangeResultHttp.EMPTY);

        public CollectGroupChangeResult_(CollectGroupIdentityDetails collectGroupIdentityDetails, DeviceTypeCollectedResult deviceTypeFound, CollectGroupChangeResultSnmp snmp, CollectGroupChangeResultHttp http)
        {
            this.CollectGroupIdentityDetails = collectGroupIdentityDetails;
            this.DeviceTypeFound = deviceTypeFound;
            // Only the SNMP and HTTP parts are given a null fallback. The identity and the device
            // type are stored as passed in.
            this.Snmp = snmp ?? CollectGroupChangeResultSnmp.EMPTY;
            this.Http = http ?? CollectGroupChangeResultHttp.EMPTY;
        }

        public CollectGroupIdentityDetails CollectGroupIdentityDetails { get; }
        /// <summary>
        /// CollectGroupID and CollectGroupName pass through to the stored identity.
        /// </summary>
        public CollectGroup_Values CollectGroupID { get { return CollectGroupIdentityDetails.CollectGroupID; } }
        public String CollectGroupName { get { return CollectGroupIdentityDetails.Name; } }
        public DeviceTypeCollectedResult DeviceTypeFound { get; }


        public CollectGroupChangeResultSnmp Snmp { get; }
        public CollectGroupChangeResultHttp Http { get; }


        /// <summary>
        /// Shortcuts to the Values of the SNMP part's Trigger and OnTrigger results.
        /// </summary>
        public PduTagSingleCollection SnmpTrigger { get { return Snmp.Trigger.Values; } }
        public PduTagSingleCollection SnmpOnTrigger { get { return Snmp.OnTrigger.Values; } }

        public override bool Equals(object obj)
        {
            return Equals(obj as CollectGroupChangeResult_);
        }

        public bool Equals(CollectGroupChangeResult_ other)
        {
            return other != null &&
                   EqualityComparer<CollectGroupIdentityDetails>.Default.Equals(CollectGroupIdentityDetails, other.CollectGroupIdentityDetails) &&
                   EqualityComparer<DeviceTypeCollectedResult>.Default.Equals(DeviceTypeFound, other.DeviceTypeFound) &&
                   EqualityComparer<CollectGroupChangeResultSnmp>.Default.Equals(Snmp, other.Snmp) &&
                   EqualityComparer<CollectGroupChangeResultHttp>.Default.Equals(Http, other.Http);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(CollectGroupIdentityDetails, DeviceTypeFound, Snmp, Http);
        }

        /// <summary>
        /// EqualityComparer.Default handles nulls first. Two nulls are equal, and one null against
        /// a result is unequal.
        /// </summary>
        public static bool operator ==(CollectGroupChangeResult_ left, CollectGroupChangeResult_ right)
        {
            return EqualityComparer<CollectGroupChangeResult_>.Default.Equals(left, right);
        }

        public static bool operator !=(CollectGroupChangeResult_ left, CollectGroupChangeResult_ right)
        {
            return !(left == right);
        }
    }
}
