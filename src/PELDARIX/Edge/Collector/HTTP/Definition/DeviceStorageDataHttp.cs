/*
 * Stores the single nullable LastLfpCollect time and compares instances by it; it is the type
 * GetDataToStore returns and the factory's Create accepts.
 */
namespace PELDARIX.Edge.Collector.HTTP.Definition;

public class DeviceStorageDataHttp : IDeviceStorageDataHttp, IEquatable<DeviceStorageDataHttp>
{
    public DeviceStorageDataHttp(DateTime? lastLfpCollect)
    {
        LastLfpCollect = lastLfpCollect;
    }

    public DateTime? LastLfpCollect { get; }

    public override bool Equals(object? obj) => Equals(obj as DeviceStorageDataHttp);

    /// <summary>
    /// Lifted == treats two nulls as equal and null against a date as unequal; DateTime equality
    /// compares ticks only, ignoring Kind.
    /// </summary>
    public bool Equals(DeviceStorageDataHttp? other) =>
        other is not null &&
               LastLfpCollect == other.LastLfpCollect;

    public override int GetHashCode() => HashCode.Combine(LastLfpCollect);


    public static bool operator ==(DeviceStorageDataHttp? left, DeviceStorageDataHttp? right) => EqualityComparer<DeviceStorageDataHttp>.Default.Equals(left, right);

    public static bool operator !=(DeviceStorageDataHttp? left, DeviceStorageDataHttp? right) => !(left == right);
}
