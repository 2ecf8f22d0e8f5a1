/*
 * Declares the contracts for per-device SNMP value storage. The data contract holds dated tag
 * values and per-group last-send records. The storage contract compares incoming tag collections
 * with current values, records values and send times, and exports its data. The factory builds
 * storage either empty or from that same data type, which is the type GetDataToStore returns.
 */
using PELDARIX.Edge.Collector.Definition;
using WELTERIX.Snmp.Definition;
using WELTERIX.Tools.Collections;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Collector.SNMP.Storage.Definition
{
    public interface IDeviceStorageDataSnmp
    {
        IHashSetCollection<PduTagSingleWithDate> SnmpStorage { get; }
        IHashSetCollection<CollectGroupLastSendData> OidGroupLastSend { get; }
    }

    public interface IDeviceStorageSnmp
    {
        bool AnySnmpChangeComparedToCurrentValues(PduTagSingleCollection pduTagCollection);
        /// <summary>
        /// The extra set names the OIDs whose values this overload is given to leave out of the
        /// comparison.
        /// </summary>
        bool AnySnmpChangeComparedToCurrentValues(PduTagSingleCollection pduTagCollection, HashSet<Oid> ignoreOidValuesWhenComparing);
        IEnumerable<SnmpChange> AllSnmpChangeComparedToCurrentValues(PduTagSingleCollection values);
        PduTagChangeCollection GetSnmpChangeCollection(PduTagSingleCollection values);
        IHashSetCollection<PduTagSingleWithDate> GetSnmpCurrentValues(Func<PduTagSingleWithDate, bool> predicate);
        /// <summary>
        /// Both overloads take the timestamp from the caller rather than reading a clock.
        /// </summary>
        void SetCurrentValue(PduTagSingle value, DateTime now);
        void SetCurrentValue(PduTagSingleCollection values, DateTime now);
        DateTime? SetAndLastSend(DateTime newTimeSend, CollectGroupIdentityDetails oidGroupIdentityDetails);

        void Clear();
        IDeviceStorageDataSnmp GetDataToStore();
        bool IsNewDevice { get; }
    }

    public interface IDeviceStorageSnmpFactory
    {
        IDeviceStorageSnmp Create();
        IDeviceStorageSnmp Create(IDeviceStorageDataSnmp deviceStorageDataSnmp);
    }
}
