/*
 * Holds one device's SNMP storage data and its optional HTTP storage data, and compares instances
 * by value. Two instances are equal when both parts match under their default comparers, and the
 * hash is built from the same two parts. Empty looks only at the SNMP side.
 */
using System.Collections.Generic;
using System.Linq;
using PELDARIX.Edge.Collector;
using PELDARIX.Edge.Collector.HTTP.Definition;
using PELDARIX.Edge.Collector.SNMP.Storage.Definition;
using PELDARIX.Edge.Common.Definition;

namespace PELDARIX.Edge.Common
{
    public class DeviceStorageData : IDeviceStorageData, System.IEquatable<DeviceStorageData>
    {
        public DeviceStorageData(IDeviceStorageDataSnmp snmp, DeviceStorageDataHttp http)
        {
            Snmp = snmp;
            Http = http;
        }

        public IDeviceStorageDataSnmp Snmp { get; }

        public IDeviceStorageDataHttp? Http { get; }



        /// <summary>
        /// Ignores Http: true when the SNMP side has neither last-send OID group entries nor stored
        /// SNMP data. A null Snmp makes this throw.
        /// </summary>
        public bool Empty => !Snmp.OidGroupLastSend.Any() && !Snmp.SnmpStorage.Any();


        public override bool Equals(object? obj)
        {
            return Equals(obj as DeviceStorageData);
        }

        public bool Equals(DeviceStorageData? other)
        {
            return other != null &&
                   EqualityComparer<IDeviceStorageDataSnmp>.Default.Equals(Snmp, other.Snmp)
                   && EqualityComparer<IDeviceStorageDataHttp>.Default.Equals(Http, other.Http);
        }

        public override int GetHashCode()
        {
            return System.HashCode.Combine(Snmp, Http);
        }

        /// <summary>
        /// Goes through the default comparer, so two nulls are equal and null against an instance
        /// is false before Equals(DeviceStorageData) runs.
        /// </summary>
        public static bool operator ==(DeviceStorageData? left, DeviceStorageData? right)
        {
            return EqualityComparer<DeviceStorageData>.Default.Equals(left, right);
        }

        public static bool operator !=(DeviceStorageData? left, DeviceStorageData? right)
        {
            return !(left == right);
        }
    }
}
