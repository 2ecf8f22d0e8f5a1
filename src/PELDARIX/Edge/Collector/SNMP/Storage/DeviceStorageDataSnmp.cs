/*
 * Groups a device's SNMP storage: the stored PDU tags with dates and the last-send records per
 * collect group. Equality is value-based on the two collections, with the operators, Equals and
 * GetHashCode built on the same two members.
 */
using System;
using System.Collections.Generic;
using PELDARIX.Edge.Collector.SNMP.Storage.Definition;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Collector.SNMP.Storage
{
    public sealed class DeviceStorageDataSnmp : IDeviceStorageDataSnmp, IEquatable<DeviceStorageDataSnmp>
    {
        public IHashSetCollection<PduTagSingleWithDate> SnmpStorage
        {
            get;
        }

        public IHashSetCollection<CollectGroupLastSendData> OidGroupLastSend { get; }

        /// <summary>
        /// Keeps the passed collection references as given, with no null checks, so null
        /// collections are accepted.
        /// </summary>
        public DeviceStorageDataSnmp(IHashSetCollection<PduTagSingleWithDate> storage, IHashSetCollection<CollectGroupLastSendData> oidGroupLastSend)
        {
            SnmpStorage = storage;
            OidGroupLastSend = oidGroupLastSend;
        }

        public override bool Equals(object obj) => Equals(obj as DeviceStorageDataSnmp);

        /// <summary>
        /// A null argument gives false. Each collection is compared with the default comparer,
        /// which treats two nulls as equal and otherwise uses the collection's own Equals.
        /// </summary>
        public bool Equals(DeviceStorageDataSnmp other)
        {
            if (other is null)
            {
                return false;
            }

            return EqualityComparer<IHashSetCollection<PduTagSingleWithDate>>.Default.Equals(SnmpStorage, other.SnmpStorage)
                && EqualityComparer<IHashSetCollection<CollectGroupLastSendData>>.Default.Equals(OidGroupLastSend, other.OidGroupLastSend);
        }

        /// <summary>
        /// Combines the same two members that Equals compares.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(SnmpStorage, OidGroupLastSend);

        /// <summary>
        /// The default comparer handles null on either side, so two null operands compare equal.
        /// </summary>
        public static bool operator ==(DeviceStorageDataSnmp left, DeviceStorageDataSnmp right)
            => EqualityComparer<DeviceStorageDataSnmp>.Default.Equals(left, right);

        public static bool operator !=(DeviceStorageDataSnmp left, DeviceStorageDataSnmp right) => !(left == right);
    }
}
