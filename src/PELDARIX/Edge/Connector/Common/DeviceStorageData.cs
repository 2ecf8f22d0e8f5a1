/*
 * Holds a device's stored SNMP and HTTP data as one value that is compared by its contents. Two
 * instances are equal when their SNMP parts and their HTTP parts are equal under each part's own
 * Equals. The hash combines the same two parts, so it agrees with that equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PELDARIX.Edge.Common.Definition;
using PELDARIX.Edge.Collector.HTTP.Definition;
using PELDARIX.Edge.Collector.SNMP.Storage.Definition;

namespace PELDARIX.Edge.Connector.Common
{
    public class DeviceStorageData : IDeviceStorageData, IEquatable<DeviceStorageData>
    {
        /// <summary>
        /// The HTTP argument is the concrete DeviceStorageDataHttp type, but it is stored and
        /// exposed through the IDeviceStorageDataHttp interface.
        /// </summary>
        public DeviceStorageData(IDeviceStorageDataSnmp snmp, DeviceStorageDataHttp http)
        {
            this.Snmp = snmp;
            this.Http = http;
        }
        public IDeviceStorageDataSnmp Snmp { get; }
        public IDeviceStorageDataHttp Http { get; }
        /// <summary>
        /// Only the SNMP part decides emptiness. The result is true when neither OidGroupLastSend
        /// nor SnmpStorage has any item, whatever the HTTP part holds.
        /// </summary>
        public bool Empty { get { return !Snmp.OidGroupLastSend.Any() && !Snmp.SnmpStorage.Any(); } }

        public override bool Equals(object obj)
        {
            return Equals(obj as DeviceStorageData);
        }

        public bool Equals(DeviceStorageData other)
        {
            return other != null &&
                   EqualityComparer<IDeviceStorageDataSnmp>.Default.Equals(Snmp, other.Snmp) &&
                   EqualityComparer<IDeviceStorageDataHttp>.Default.Equals(Http, other.Http);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Snmp, Http);
        }

        /// <summary>
        /// EqualityComparer.Default deals with nulls before it calls Equals. Two nulls compare
        /// equal, and a null compared with a non-null compares unequal.
        /// </summary>
        public static bool operator ==(DeviceStorageData left, DeviceStorageData right)
        {
            return EqualityComparer<DeviceStorageData>.Default.Equals(left, right);
        }

        public static bool operator !=(DeviceStorageData left, DeviceStorageData right)
        {
            return !(left == right);
        }
    }
}
