/*
 * Pairs an earlier dated result (From) with a newly given request and reply (To), compared by
 * value on both parts and hashed with HashCode.Combine.
 */
namespace PELDARIX.Edge.Collector.HTTP.Definition;

public sealed class CollectHttpResultChange : IEquatable<CollectHttpResultChange>
{
    public CollectHttpResultChange(SingleCollectHttpResultWithDate from, HttpRequestAndReply to)
    {
        From = from;
        To = to;
    }

    /// <summary>
    /// SingleCollectHttpResultWithDate has no Equals override, so two changes match only when they
    /// hold the same From instance, even if its value and date agree.
    /// </summary>
    public SingleCollectHttpResultWithDate From { get; }

    public HttpRequestAndReply To { get; }

    public override bool Equals(object? obj) => Equals(obj as CollectHttpResultChange);

    public bool Equals(CollectHttpResultChange? other) =>
        other is not null &&
        EqualityComparer<SingleCollectHttpResultWithDate>.Default.Equals(From, other.From) &&
        EqualityComparer<HttpRequestAndReply>.Default.Equals(To, other.To);

    public override int GetHashCode() => HashCode.Combine(From, To);


    public static bool operator ==(CollectHttpResultChange? left, CollectHttpResultChange? right) => EqualityComparer<CollectHttpResultChange>.Default.Equals(left, right);

    public static bool operator !=(CollectHttpResultChange? left, CollectHttpResultChange? right) => !(left == right);
}
