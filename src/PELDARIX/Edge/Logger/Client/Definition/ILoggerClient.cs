/*
 * Refit generates the implementation of this interface, so calling PutLogs sends an HTTP PUT to
 * /Log, which the token can cancel.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using PELDARIX.Edge.Api.Logger.Definition.ApiModel;

namespace PELDARIX.Edge.Logger.Client.Definition
{
    public interface ILoggerClient
    {
        [Put("/Log")]
        Task<PutDcaLogResponse> PutLogs(PutDcaLogRequest request, CancellationToken ct);
    }
}
