/*
 * Ties a DeviceTypeCollectedResult to the DCA identifiers and the endpoint device it came from.
 * Equality and hashing use all three, so the same collected data from another endpoint or DCA is a
 * different value.
 */
using PELDARIX.Edge.Common.Definition;
using PELDARIX.Edge.Connector.Basic;
using WELTERIX.Snmp.Definition;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Connector.Common.Result
{
	public class DeviceTypeCollectedResultV2 : IEquatable<DeviceTypeCollectedResultV2>
	{
		public DeviceTypeCollectedResultV2(DcaIdentifiers dcaIdentifiers, IEndPointDevice endPoint,DeviceTypeCollectedResult result)
		{
			DcaIdentifiers = dcaIdentifiers;
			EndPoint = endPoint;
			Result = result;
		}

		public DcaIdentifiers DcaIdentifiers { get; }
		public IEndPointDevice EndPoint { get; }
		public DeviceTypeCollectedResult Result { get; }

		public override bool Equals(object obj) { return Equals(obj as DeviceTypeCollectedResultV2); }
		public bool Equals(DeviceTypeCollectedResultV2 other)
		{
			// Calls Equals directly on DcaIdentifiers, so that property must be non-null on this
			// instance. The endpoint and the result go through null-tolerant default comparers.
			return other is not null
				&& DcaIdentifiers.Equals(other.DcaIdentifiers)
				&& EqualityComparer<IEndPointDevice>.Default.Equals(EndPoint, other.EndPoint)
				&& EqualityComparer<DeviceTypeCollectedResult>.Default.Equals(Result, other.Result);
		}

		public override int GetHashCode() { return HashCode.Combine(DcaIdentifiers, EndPoint,Result); }

		public static bool operator ==(DeviceTypeCollectedResultV2 left, DeviceTypeCollectedResultV2 right) { return EqualityComparer<DeviceTypeCollectedResultV2>.Default.Equals(left, right); }
		public static bool operator !=(DeviceTypeCollectedResultV2 left, DeviceTypeCollectedResultV2 right) { return !(left == right); }
	}
}
