/*
 * Binds a device-type collection result to the DCA identifiers and endpoint device it was
 * collected for. Instances are immutable. Equality and hashing use all three members, so identical
 * data from two different endpoints or DCA identities stays distinct.
 */
using PELDARIX.Common;
using PELDARIX.Edge.Common.Definition;

namespace PELDARIX.Edge.Common.Result
{
    public class DeviceTypeCollectedResultV2 : IEquatable<DeviceTypeCollectedResultV2>
    {
        public DeviceTypeCollectedResultV2(DcaIdentifiers dcaIdentifiers, IEndPointDevice endPoint, DeviceTypeCollectedResult result)
        {
            DcaIdentifiers = dcaIdentifiers;
            EndPoint = endPoint;
            Result = result;
        }

        public DcaIdentifiers DcaIdentifiers { get; }

        public IEndPointDevice EndPoint { get; }

        public DeviceTypeCollectedResult Result { get; }

        public override bool Equals(object? obj)
            => Equals(obj as DeviceTypeCollectedResultV2);

        /// <summary>
        /// DcaIdentifiers is compared by calling its Equals directly, while the other members go
        /// through EqualityComparer.Default.
        /// </summary>
        public bool Equals(DeviceTypeCollectedResultV2? other)
            => other is not null &&
                DcaIdentifiers.Equals(other.DcaIdentifiers) &&
                EqualityComparer<IEndPointDevice>.Default.Equals(EndPoint, other.EndPoint) &&
                EqualityComparer<DeviceTypeCollectedResult>.Default.Equals(Result, other.Result);

        public override int GetHashCode()
            => HashCode.Combine(DcaIdentifiers, EndPoint, Result);

        public static bool operator == (DeviceTypeCollectedResultV2 left, DeviceTypeCollectedResultV2 right)
            => EqualityComparer<DeviceTypeCollectedResultV2>.Default.Equals(left, right);

        public static bool operator != (DeviceTypeCollectedResultV2 left, DeviceTypeCollectedResultV2 right)
            => !(left == right);
    }
}
