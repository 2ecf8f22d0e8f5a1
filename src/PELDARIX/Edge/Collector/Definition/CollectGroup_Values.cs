/*
 * Wraps a collect group GUID in a value type whose equality, hash and operators compare only the
 * wrapped Guid. EMPTY wraps Guid.Empty.
 */
using System;

namespace PELDARIX.Edge.Collector.Definition
{
    public readonly struct CollectGroup_Values : IEquatable<CollectGroup_Values>
    {
        public static CollectGroup_Values EMPTY = new(Guid.Empty);


        public CollectGroup_Values(Guid value)
        {
            Value = value;
        }

        public Guid Value { get; }

        /// <summary>
        /// These three are bare Guid values rather than CollectGroup_Values, so compare them
        /// against Value or wrap them with the constructor.
        /// </summary>
        public static Guid OIDGROUPS_WALK { get; } = Guid.Parse("17a1a554-aaec-43a1-b1fd-bddac6870893");

        public static Guid OIDGROUPS_HARDWARE_ALERT { get; } = Guid.Parse("9969afb1-e875-494a-ad9f-e68ca8bb6cef");

        public static Guid OIDGROUPS_COLLECT { get; } = Guid.Parse("6490208F-A41A-45D8-956E-82A8313AD33C");

        public override bool Equals(object? obj)
        {
            return obj is CollectGroup_Values other && Equals(other);
        }

        public bool Equals(CollectGroup_Values other)
        {
            return Value.Equals(other.Value);
        }

        public override int GetHashCode()
        {
            // Combining a single value gives a hash that depends only on the Guid, which matches
            // Equals.
            return HashCode.Combine(Value);
        }

        public static bool operator ==(CollectGroup_Values left, CollectGroup_Values right)
            => left.Equals(right);
        public static bool operator !=(CollectGroup_Values left, CollectGroup_Values right)
            => !(left == right);
    }
}
