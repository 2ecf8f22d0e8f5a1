/*
 * Bundles an EndPoint with a sequence of requests as the input to IHttpEndpointService.Collect;
 * the sequence is stored as given, not copied.
 */
using System.Net;

namespace PELDARIX.Edge.Collector.HTTP.Definition;

public class CollectParmHttp
{
    public CollectParmHttp(EndPoint endPoint, IEnumerable<ICollectHttpRequest> detailsList)
    {
        EndPoint = endPoint;
        DetailsList = detailsList;
    }

    public EndPoint EndPoint { get; }

    public IEnumerable<ICollectHttpRequest> DetailsList { get; }
}
