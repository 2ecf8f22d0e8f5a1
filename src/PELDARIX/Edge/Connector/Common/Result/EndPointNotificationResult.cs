/*
 * Identifies one endpoint notification by DCA, endpoint device and timestamp. Equality and hashing
 * use only the DCA instance ID taken from the identifiers, not the whole identifiers object.
 */
using PELDARIX.Edge.Common.Definition;
using PELDARIX.Edge.Connector.Basic;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Connector.Common.Result
{
	public sealed class EndPointNotificationResult : IEquatable<EndPointNotificationResult>
	{
		/// <summary>
		/// Derived from DcaIdentifiers on each read, so it throws if DcaIdentifiers is null.
		/// </summary>
		public DcaInstanceID DcaID => DcaIdentifiers.DcaInstanceID;
		public DcaIdentifiers DcaIdentifiers { get; }
		public IEndPointDevice EndpointDevice { get; }
		public DateTime NotificationTimestamp { get; }

		public EndPointNotificationResult(DcaIdentifiers dcaIdentifiers, IEndPointDevice endpointDevice, DateTime notificationTimestamp)
		{
			DcaIdentifiers = dcaIdentifiers;
			EndpointDevice = endpointDevice;
			NotificationTimestamp = notificationTimestamp;
		}

		/// <summary>
		/// Sentinel built from the empty identifiers, the empty device and DateTime.MinValue.
		/// </summary>
		public static EndPointNotificationResult EMPTY = new EndPointNotificationResult(DcaIdentifiers.EMPTY, EndPointDevice.EMPTY, DateTime.MinValue);

		public override bool Equals(object obj) { return Equals(obj as EndPointNotificationResult); }
		public bool Equals(EndPointNotificationResult other)
		{
			// Results whose identifiers differ only outside DcaInstanceID still compare equal, as
			// long as the device and the timestamp match exactly. DateTime == compares ticks only,
			// so the same instant with a different Kind also matches.
			return other is not null && DcaID.Equals(other.DcaID)
				&& EqualityComparer<IEndPointDevice>.Default.Equals(EndpointDevice, other.EndpointDevice)
				&& NotificationTimestamp == other.NotificationTimestamp;
		}

		/// <summary>
		/// Hashes the same three values Equals compares, including DcaID rather than the full
		/// identifiers.
		/// </summary>
		public override int GetHashCode() { return HashCode.Combine(DcaID, EndpointDevice, NotificationTimestamp); }

		public static bool operator ==(EndPointNotificationResult left, EndPointNotificationResult right) { return EqualityComparer<EndPointNotificationResult>.Default.Equals(left, right); }
		public static bool operator !=(EndPointNotificationResult left, EndPointNotificationResult right) { return !(left == right); }
	}
}
