/*
 * Successful reply carrying data of type T, compared by value: two replies are equal when their
 * Data is equal under EqualityComparer<T>.Default.
 */
namespace PELDARIX.Edge.Collector.HTTP.Definition;

public class CollectHttpReplyOk<T> : ICollectHttpReply, IEquatable<CollectHttpReplyOk<T>>
{
    public CollectHttpReplyOk(T data)
    {
        Data = data;
    }

    public T Data { get; }

    public override bool Equals(object? obj) => Equals(obj as CollectHttpReplyOk<T>);

    /// <summary>
    /// other != null goes through the overloaded operator, whose default comparer settles a null
    /// side before calling Equals, so this check does not recurse.
    /// </summary>
    public bool Equals(CollectHttpReplyOk<T>? other) =>
        other != null &&
        EqualityComparer<T>.Default.Equals(Data, other.Data);

    public override int GetHashCode() => HashCode.Combine(Data);


    public static bool operator ==(CollectHttpReplyOk<T>? left, CollectHttpReplyOk<T>? right) => EqualityComparer<CollectHttpReplyOk<T>>.Default.Equals(left, right);

    public static bool operator !=(CollectHttpReplyOk<T>? left, CollectHttpReplyOk<T>? right) => !(left == right);
}
