using PELDARIX.Edge.Install.Definitions.Configuration;
using PELDARIX.Edge.Logging.Http;
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Refit;

/// <summary>
/// Logs each request and its response at Debug level with the text of HttpExtensions, the body cut
/// at HttpLogging.MaxSize and the Authorization header masked.
/// </summary>
internal class HttpLoggingDelegatingHandler : DelegatingHandler
{
    private readonly ILogger? _Logger;
    private readonly HttpLogging _HttpLogging;

    public HttpLoggingDelegatingHandler(ILogger? logger, HttpLogging httpLogging)
    {
        _Logger = logger;
        _HttpLogging = httpLogging;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
    {
        _Logger?.LogDebug(request.ToDebugString(_HttpLogging.MaxSize));

        HttpResponseMessage response = await base.SendAsync(request, ct).ConfigureAwait(false);

        _Logger?.LogDebug(response.ToDebugString(_HttpLogging.MaxSize));
        return response;
    }
}
