/*
 * Notification that an endpoint is online. It carries the device-type data collected for that
 * endpoint next to the inherited endpoint result. Its equality looks only at the collected
 * device-type data.
 */
using PELDARIX.Edge.Connector.Common.Result;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Connector.Common.Notification
{
	public class EndPointOnlineNotification : EndPointNotification, IEquatable<EndPointOnlineNotification>
	{
		/// <summary>
		/// Ping, discover and identify results gathered for the endpoint.
		/// </summary>
		public DeviceTypeCollectedResult DeviceTypeCollectedResult { get; }

		public EndPointOnlineNotification(EndPointNotificationResult endPointNotificationResult, DeviceTypeCollectedResult deviceTypeCollectedResult)
			: base(endPointNotificationResult)
		{
			DeviceTypeCollectedResult = deviceTypeCollectedResult;
		}

		public override bool Equals(object obj) { return Equals(obj as EndPointOnlineNotification); }
		public bool Equals(EndPointOnlineNotification other)
		{
			// The inherited EndPointNotificationResult is ignored, so the same collected data from
			// different endpoints or timestamps compares equal.
			return other is not null
				&& EqualityComparer<DeviceTypeCollectedResult>.Default.Equals(DeviceTypeCollectedResult, other.DeviceTypeCollectedResult);
		}

		public override int GetHashCode() { return HashCode.Combine(DeviceTypeCollectedResult); }

		/// <summary>
		/// Null-aware through EqualityComparer.Default: null == null is true.
		/// </summary>
		public static bool operator ==(EndPointOnlineNotification left, EndPointOnlineNotification right)
		{
			return EqualityComparer<EndPointOnlineNotification>.Default.Equals(left, right);
		}

		public static bool operator !=(EndPointOnlineNotification left, EndPointOnlineNotification right) { return !(left == right); }
	}
}
