/*
 * Models collect-group kinds as a class hierarchy: Walk, FullCollect, and an abstract
 * PartialCollect with four concrete subtypes. Each instance carries a priority, but equality,
 * hashing and == use only the string each concrete class returns from ToCompareString. So two
 * objects of the same concrete class are equal whatever their priority. ToDebugString supplies the
 * readable name used in the identity details' text output.
 */
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Collector.Definition
{
    public abstract class CollectGroupType : IEquatable<CollectGroupType>
    {
        public CollectGroupType(CollectGroupTypePriority collectGroupTypePriority)
        {
            CollectGroupTypePriority = collectGroupTypePriority;
        }


        /// <summary>
        /// Shared default type: FullCollect at default priority, used when no type is given.
        /// </summary>
        public static CollectGroupType DEFAULT = new FullCollect(CollectGroupTypePriority.DEFAULT);


        /// <summary>
        /// Not part of equality or the hash code: a FullCollect with HIGH priority and one with
        /// DEFAULT priority compare equal.
        /// </summary>
        public CollectGroupTypePriority CollectGroupTypePriority { get; } = null!;


        public override bool Equals(object? obj)
        {
            if (obj is CollectGroupType collectGroupType)
                return Equals(collectGroupType);

            return false;
        }

        public bool Equals(CollectGroupType? other)
            => other is not null && ToCompareString() == other.ToCompareString();

        /// <summary>
        /// Hashing the same string that Equals compares keeps equal objects in the same hash
        /// bucket.
        /// </summary>
        public override int GetHashCode() => ToCompareString().GetHashCode();


        /// <summary>
        /// The default comparer treats two nulls as equal and one null as unequal before it calls
        /// the typed Equals.
        /// </summary>
        public static bool operator ==(CollectGroupType left, CollectGroupType right) => EqualityComparer<CollectGroupType>.Default.Equals(left, right);

        public static bool operator !=(CollectGroupType left, CollectGroupType right) => !(left == right);

        /// <summary>
        /// Each concrete subclass must return a string unique among the types, since equality rests
        /// on this string alone.
        /// </summary>
        protected abstract string ToCompareString();

        public abstract string ToDebugString();


        public class Walk : CollectGroupType
        {
            public Walk(CollectGroupTypePriority oidGroupTypePriority)
                : base(oidGroupTypePriority)
            {
            }

            protected override string ToCompareString() => "Walk";

            public override string ToDebugString() => "Walk";
        }

        public class FullCollect : CollectGroupType
        {
            public FullCollect(CollectGroupTypePriority oidGroupTypePriority)
                : base(oidGroupTypePriority)
            {
            }

            protected override string ToCompareString() => "FullCollect";

            public override string ToDebugString() => "FullCollect";
        }

        /// <summary>
        /// Groups the partial kinds so callers can test for any of them with a single type check,
        /// as IsConditionalCollect does. It has no compare string of its own.
        /// </summary>
        public abstract class PartialCollect : CollectGroupType
        {
            public PartialCollect(CollectGroupTypePriority oidGroupTypePriority)
                : base(oidGroupTypePriority)
            {
            }

            public class ConditionalCollect : PartialCollect
            {
                public ConditionalCollect(CollectGroupTypePriority oidGroupTypePriority)
                    : base(oidGroupTypePriority)
                {
                }

                protected override string ToCompareString() => "ConditionalCollect";

                public override string ToDebugString() => "ConditionalCollect";
            }

            public class HardwareAlert : PartialCollect
            {
                public HardwareAlert(CollectGroupTypePriority oidGroupTypePriority)
                    : base(oidGroupTypePriority)
                {
                }

                protected override string ToCompareString() => "HardwareAlert";

                public override string ToDebugString() => "HardwareAlert";
            }

            public class Supplies : PartialCollect
            {
                public Supplies(CollectGroupTypePriority oidGroupTypePriority)
                    : base(oidGroupTypePriority)
                {
                }

                protected override string ToCompareString() => "Supplies";

                public override string ToDebugString() => "Supplies";
            }

            public class Counters : PartialCollect
            {
                public Counters(CollectGroupTypePriority oidGroupTypePriority)
                    : base(oidGroupTypePriority)
                {
                }

                protected override string ToCompareString() => "Counters";

                public override string ToDebugString() => "Counters";
            }
        }
    }
}
