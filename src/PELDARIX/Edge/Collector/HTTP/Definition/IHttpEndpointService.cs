/*
 * Takes a CollectParmHttp and a token and returns request and reply pairs as a set.
 */
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Collector.HTTP.Definition;

public interface IHttpEndpointService
{
    Task<IHashSetCollection<HttpRequestAndReply>> Collect(CollectParmHttp parm, CancellationToken ct);
}
