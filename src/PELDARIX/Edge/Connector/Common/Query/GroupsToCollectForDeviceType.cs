/*
 * Describes which groups should be collected for one device type, with a flag saying whether a
 * walk is needed. The device type is identified by a DeviceTypeDetails value that pairs an ID with
 * a hash wrapper. Both of those nested types have value equality. The outer class has none, so its
 * instances compare by reference.
 */
using PELDARIX.Edge.Collector;
using PELDARIX.Edge.Connector.Basic;
using WELTERIX.Tools.Collections;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Connector.Common.Query
{
	public class GroupsToCollectForDeviceType : IGroupsToCollectForDeviceType
	{
		public IHashSetCollection<IGroupCollect> GroupCollects { get; }
		public DeviceTypeDetails DeviceType { get; }
		/// <summary>
		/// False unless the caller passes true, because the constructor parameter defaults to
		/// false.
		/// </summary>
		public bool NeedWalk { get; }

		/// <summary>
		/// The set is stored as given, not copied, so later changes through another reference show
		/// here.
		/// </summary>
		public GroupsToCollectForDeviceType(DeviceTypeDetails deviceType, IHashSetCollection<IGroupCollect> oidGroupCollects, bool needWalk = false)
		{
			DeviceType = deviceType;
			GroupCollects = oidGroupCollects;
			NeedWalk = needWalk;
		}

		/// <summary>
		/// No device type and an empty group set, with NeedWalk left at its default of false.
		/// </summary>
		public static GroupsToCollectForDeviceType EMPTY = new GroupsToCollectForDeviceType(DeviceTypeDetails.None, new HashSetCollection<IGroupCollect>(Array.Empty<IGroupCollect>()));

		/// <summary>
		/// String wrapper compared by value. Two hashes are equal exactly when their Value strings
		/// are equal by ordinal comparison.
		/// </summary>
		public sealed class DeviceTypeHash : IEquatable<DeviceTypeHash>
		{
			public static DeviceTypeHash None => _None;
			/// <summary>
			/// Built once and shared, so None always returns the same instance.
			/// </summary>
			private static DeviceTypeHash _None = new DeviceTypeHash(string.Empty);

			public DeviceTypeHash(string value)
			{
				Value = value;
			}
			public string Value { get; }

			public override bool Equals(object obj) { return Equals(obj as DeviceTypeHash); }
			public bool Equals(DeviceTypeHash other)
			{
				// Uses string ==, so a null Value equals only another null Value.
				return other is not null &&
					   Value == other.Value;
			}

			public override int GetHashCode() { return HashCode.Combine(Value); }
			public static bool operator ==(DeviceTypeHash left, DeviceTypeHash right) { return EqualityComparer<DeviceTypeHash>.Default.Equals(left, right); }
			public static bool operator !=(DeviceTypeHash left, DeviceTypeHash right) { return !(left == right); }
		}

		/// <summary>
		/// Identity of a device type. Two instances are equal only when both the ID and the hash
		/// match.
		/// </summary>
		public sealed class DeviceTypeDetails : IEquatable<DeviceTypeDetails>
		{
			public static DeviceTypeDetails None => _None;
			/// <summary>
			/// Combines the None ID with the None hash.
			/// </summary>
			private static DeviceTypeDetails _None = new DeviceTypeDetails(DeviceType_Values.None, DeviceTypeHash.None);

			public DeviceTypeDetails(DeviceType_Values deviceTypeID, DeviceTypeHash deviceTypeHash)
			{
				DeviceTypeID = deviceTypeID;
				DeviceTypeHash = deviceTypeHash;
			}

			public DeviceType_Values DeviceTypeID { get; }
			public DeviceTypeHash DeviceTypeHash { get; }

			public override bool Equals(object obj) { return Equals(obj as DeviceTypeDetails); }
			public bool Equals(DeviceTypeDetails other)
			{
				// The same ID with a different hash makes the two values unequal.
				return other is not null &&
					   DeviceTypeID == other.DeviceTypeID &&
					   EqualityComparer<DeviceTypeHash>.Default.Equals(DeviceTypeHash, other.DeviceTypeHash);
			}

			public override int GetHashCode() { return HashCode.Combine(DeviceTypeID, DeviceTypeHash); }

			public static bool operator ==(DeviceTypeDetails left, DeviceTypeDetails right) { return EqualityComparer<DeviceTypeDetails>.Default.Equals(left, right); }
			public static bool operator !=(DeviceTypeDetails left, DeviceTypeDetails right) { return !(left == right); }

			/// <summary>
			/// Prints the ID and the hash string. It throws if DeviceTypeHash is null.
			/// </summary>
			public override string ToString() { return $"{DeviceTypeID} Hash:{DeviceTypeHash.Value}"; }
		}
	}
}
