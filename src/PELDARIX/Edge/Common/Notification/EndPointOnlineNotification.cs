/*
 * Online variant of EndPointNotification that also carries the collected device-type result.
 */
using PELDARIX.Edge.Common.Result;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Common.Notification
{
    public class EndPointOnlineNotification : EndPointNotification, IEquatable<EndPointOnlineNotification>
    {
        public EndPointOnlineNotification(EndPointNotificationResult endPointNotificationResult, DeviceTypeCollectedResult deviceTypeCollectedResult) : base(endPointNotificationResult)
        {
            DeviceTypeCollectedResult = deviceTypeCollectedResult;
        }

        public DeviceTypeCollectedResult DeviceTypeCollectedResult { get; }

        public override bool Equals(object? obj) => Equals(obj as EndPointOnlineNotification);
        /// <summary>
        /// Equality and the hash use only DeviceTypeCollectedResult and ignore the inherited
        /// EndPointNotificationResult, so two online notifications with different endpoint results
        /// but equal device-type results compare equal.
        /// </summary>
        public bool Equals(EndPointOnlineNotification? other) => other != null && EqualityComparer<DeviceTypeCollectedResult>.Default.Equals(DeviceTypeCollectedResult, other.DeviceTypeCollectedResult);
        public override int GetHashCode() => HashCode.Combine(DeviceTypeCollectedResult);
        /// <summary>
        /// The default comparer treats two nulls as equal and one null as unequal before it calls
        /// Equals.
        /// </summary>
        public static bool operator ==(EndPointOnlineNotification? left, EndPointOnlineNotification? right) => EqualityComparer<EndPointOnlineNotification>.Default.Equals(left, right);
        public static bool operator !=(EndPointOnlineNotification? left, EndPointOnlineNotification? right) => !(left == right);
    }
}
