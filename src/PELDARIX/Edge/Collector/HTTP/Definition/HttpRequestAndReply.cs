/*
 * Pairs one request with one reply, compared by value: equal when both request and reply are equal
 * under their own Equals, and hashed from both.
 */
namespace PELDARIX.Edge.Collector.HTTP.Definition;

public sealed class HttpRequestAndReply : IEquatable<HttpRequestAndReply>
{
    public HttpRequestAndReply(ICollectHttpRequest request, ICollectHttpReply reply)
    {
        Request = request;
        Reply = reply;
    }

    public ICollectHttpRequest Request { get; }

    /// <summary>
    /// Equality depends on the reply type: CollectHttpReplyOk compares Data, while
    /// CollectHttpReplyFail compares by reference, so two separately created failures never match.
    /// </summary>
    public ICollectHttpReply Reply { get; }

    public override bool Equals(object? obj) => Equals(obj as HttpRequestAndReply);

    public bool Equals(HttpRequestAndReply? other) =>
        other != null &&
        EqualityComparer<ICollectHttpRequest>.Default.Equals(Request, other.Request) &&
        EqualityComparer<ICollectHttpReply>.Default.Equals(Reply, other.Reply);

    public override int GetHashCode() => HashCode.Combine(Request, Reply);


    public static bool operator ==(HttpRequestAndReply? left, HttpRequestAndReply? right) => EqualityComparer<HttpRequestAndReply>.Default.Equals(left, right);

    public static bool operator !=(HttpRequestAndReply? left, HttpRequestAndReply? right) => !(left == right);
}
