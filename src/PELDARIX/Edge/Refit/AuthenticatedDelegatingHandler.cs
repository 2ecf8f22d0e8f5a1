/*
 * Pipeline handler that asks a delegate for an access token on each send, writes it into the
 * request's Authorization header and passes the request on to the next handler.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Refit;

internal class AuthenticatedDelegatingHandler : DelegatingHandler
{
    private readonly Func<CancellationToken, Task<string>> _GetToken;

    public AuthenticatedDelegatingHandler(Func<CancellationToken, Task<string>> getToken)
    {
        _GetToken = getToken;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
    {
        AuthenticationHeaderValue? authenticationHeaderValue = request.Headers.Authorization;

        // Only requests that already carry an Authorization header are changed. Its scheme is kept
        // and only the parameter is replaced with the fetched token, so requests without the
        // header go out untouched.
        if (authenticationHeaderValue != null)
        {
            string? token = await _GetToken(ct).ConfigureAwait(false);
            request.Headers.Authorization = new AuthenticationHeaderValue(authenticationHeaderValue.Scheme, token);
        }

        return await base.SendAsync(request, ct).ConfigureAwait(false);
    }
}
