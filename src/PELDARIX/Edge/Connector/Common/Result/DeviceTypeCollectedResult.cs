/*
 * Holds the three SNMP results gathered for a device: one ping tag and the discover and identify
 * tag collections. Equality compares all three parts. An extension method flattens them into one
 * sequence of tags.
 */
using WELTERIX.Snmp.Definition;
using System.Collections.Generic;

namespace PELDARIX.Edge.Connector.Common.Result
{
	public class DeviceTypeCollectedResult : System.IEquatable<DeviceTypeCollectedResult>
	{
		public DeviceTypeCollectedResult(PduTagSingle pingResult, PduTagSingleCollection discoverResult, PduTagSingleCollection identifyResult)
		{
			PingResult = pingResult;
			DiscoverResult = discoverResult;
			IdentifyResult = identifyResult;
		}

		public PduTagSingle PingResult { get; }
		public PduTagSingleCollection DiscoverResult { get; }
		public PduTagSingleCollection IdentifyResult { get; }

		/// <summary>
		/// All three parts are the library's empty values.
		/// </summary>
		public static DeviceTypeCollectedResult EMPTY = new DeviceTypeCollectedResult(PduTagSingle.EMPTY, PduTagSingleCollection.EMPTY, PduTagSingleCollection.EMPTY);

		public override bool Equals(object obj) { return Equals(obj as DeviceTypeCollectedResult); }
		public bool Equals(DeviceTypeCollectedResult other)
		{
			// Each part is compared through its own type's Equals, and all three must match.
			return other is not null
				&& EqualityComparer<PduTagSingle>.Default.Equals(PingResult, other.PingResult)
				&& EqualityComparer<PduTagSingleCollection>.Default.Equals(DiscoverResult, other.DiscoverResult)
				&& EqualityComparer<PduTagSingleCollection>.Default.Equals(IdentifyResult, other.IdentifyResult);
		}

		public override int GetHashCode() { return System.HashCode.Combine(PingResult, DiscoverResult, IdentifyResult); }

		public static bool operator ==(DeviceTypeCollectedResult left, DeviceTypeCollectedResult right) { return EqualityComparer<DeviceTypeCollectedResult>.Default.Equals(left, right); }
		public static bool operator !=(DeviceTypeCollectedResult left, DeviceTypeCollectedResult right) { return !(left == right); }
	}

	public static class DeviceTypeCollectedResult_Helper
	{
		/// <summary>
		/// Deferred iterator: nothing is read until enumeration starts. A null argument therefore
		/// fails at the first MoveNext, not at the call. Tags come out as discover, then identify,
		/// then ping. For example, 2 discover tags and 1 identify tag give 4 items, with the ping
		/// tag last at index 3.
		/// </summary>
		public static IEnumerable<PduTagSingle> SnmpValues(this DeviceTypeCollectedResult deviceTypeCollectedResult)
		{
			foreach (var item in deviceTypeCollectedResult.DiscoverResult)
			{
				yield return item;
			}
			foreach (var item in deviceTypeCollectedResult.IdentifyResult)
			{
				yield return item;
			}
			// The ping tag is always yielded, even when both collections are empty, so the
			// sequence has at least one item.
			yield return deviceTypeCollectedResult.PingResult;
		}
	}
}
