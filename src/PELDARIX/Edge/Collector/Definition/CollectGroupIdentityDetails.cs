/*
 * Identifies a collect group by name, group GUID and group type, with value equality over all
 * three so instances can be used as dictionary keys or compared with ==. The two-argument
 * constructor defaults the type to the shared FullCollect at default priority.
 */
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Collector.Definition
{
    public sealed class CollectGroupIdentityDetails : IEquatable<CollectGroupIdentityDetails>
    {
        public CollectGroupIdentityDetails(CollectGroup_Values oidGroupID, string name)
            : this(oidGroupID, name, CollectGroupType.DEFAULT)
        {
        }

        public CollectGroupIdentityDetails(CollectGroup_Values collectGroupID, string name, CollectGroupType collectGroupType)
        {
            CollectGroupID = collectGroupID;
            Name = name;
            CollectGroupType = collectGroupType;
        }

        public static CollectGroupIdentityDetails EMPTY = new(CollectGroup_Values.EMPTY, string.Empty);

        public string Name { get; }

        public bool IsFullCollect => CollectGroupType is CollectGroupType.FullCollect;

        /// <summary>
        /// True for any PartialCollect subclass (ConditionalCollect, HardwareAlert, Supplies or
        /// Counters), not only ConditionalCollect.
        /// </summary>
        public bool IsConditionalCollect => CollectGroupType is CollectGroupType.PartialCollect;

        public CollectGroup_Values CollectGroupID { get; }

        public CollectGroupType CollectGroupType { get; }

        /// <summary>
        /// Type equality goes through CollectGroupType's compare string, so two details that differ
        /// only in the type's priority are equal.
        /// </summary>
        public override bool Equals(object? obj) => obj is CollectGroupIdentityDetails other && Name == other.Name && CollectGroupID.Equals(other.CollectGroupID) && CollectGroupType.Equals(other.CollectGroupType);

        public bool Equals(CollectGroupIdentityDetails? other) => other != null && CollectGroupID.Equals(other.CollectGroupID) && Name.Equals(other.Name) && CollectGroupType.Equals(other.CollectGroupType);

        public override int GetHashCode() => HashCode.Combine(Name, CollectGroupID, CollectGroupType);

        public static bool operator ==(CollectGroupIdentityDetails left, CollectGroupIdentityDetails right)
        {
            // The default comparer returns true for two nulls and false for one null before it
            // calls the typed Equals.
            return EqualityComparer<CollectGroupIdentityDetails>.Default.Equals(left, right);
        }

        public static bool operator !=(CollectGroupIdentityDetails left, CollectGroupIdentityDetails right)
        {
            return !(left == right);
        }

        public override string ToString() => string.Format("{0} - {1} {2}", Name, CollectGroupID.Value, CollectGroupType.ToDebugString());

        /// <summary>
        /// Gives the GUID, then the type name left-aligned in a 20-character column, then the name,
        /// separated by tabs.
        /// </summary>
        public string ToDebugString() => string.Format("{0}\t{1,-20}\t{2}", CollectGroupID.Value, CollectGroupType.ToDebugString(), Name);
    }
}
