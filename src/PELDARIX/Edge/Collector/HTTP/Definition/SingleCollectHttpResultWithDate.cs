/*
 * Attaches a date to one request and reply pair; with no Equals override, instances compare by
 * reference.
 */
namespace PELDARIX.Edge.Collector.HTTP.Definition;

public sealed class SingleCollectHttpResultWithDate
{
    public SingleCollectHttpResultWithDate(HttpRequestAndReply value, DateTime date)
    {
        Value = value;
        Date = date;
    }

    public HttpRequestAndReply Value { get; }

    public DateTime Date { get; }
}
