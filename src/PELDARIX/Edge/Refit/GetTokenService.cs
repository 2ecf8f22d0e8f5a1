/*
 * Obtains and caches a login token response and hands out its access token and the account and
 * database identifiers it carries. GetToken refreshes the cached response only when it is missing
 * or expired. The check is repeated inside the lock callback, so a caller that finds a token
 * already fetched by the time its callback runs does not request another. A 401 from the login API
 * is reported to IAuthenticationFailedService before the error propagates. Get derives identifiers
 * from the same cached response, fetching one first if none exists.
 */
using PELDARIX.Edge.Api.Auth.Definition;
using PELDARIX.Common;
using PELDARIX.BaseStore.Enums;
using PELDARIX.Edge.Identifiers.Definition;
using PELDARIX.Edge.Install.Definitions.Configuration;
using PELDARIX.Edge.Install.Version.Definitions;
using PELDARIX.Edge.LoginClient.Definition;
using WELTERIX.Tools.Lock;
using Microsoft.Extensions.Options;
using Refit;
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Refit;

public class GetTokenService : IGetTokenService, ICurrentDcaIdentifiers
{
    private readonly IClientFactory<ILoginClient> _LoginClient;
    private readonly IOptionsMonitor<ApiClientConfig> _ApiClientConfig;
    private readonly IVersionService _VersionService;
    private readonly IAuthenticationFailedService _AuthenticationFailedService;
    private readonly Locker _Locker = new Locker();

    private PostTokenResponse? _LastResponse;

    /// <summary>
    /// A response counts as usable only if it exists and its own IsExpired flag is false.
    /// </summary>
    private bool HasValidToken() => _LastResponse != null && !_LastResponse.IsExpired;

    public GetTokenService(IClientFactory<ILoginClient> loginClient, IOptionsMonitor<ApiClientConfig> apiClientConfig, IVersionService versionService, IAuthenticationFailedService authenticationFailedService)
    {
        _LoginClient = loginClient;
        _ApiClientConfig = apiClientConfig;
        _VersionService = versionService;
        _AuthenticationFailedService = authenticationFailedService;
    }

    private void OnUnAuthorised()
    {
        _AuthenticationFailedService.Failed();        
    }

    private async Task<PostTokenResponse> GetAuthenticationResponse(CancellationToken ct)
    {
        try
        {
            // The sign-in values are read from CurrentValue on every call, so configuration
            // changes are picked up at the next token request.
            var request = new PostTokenRequest()
            {
                DcaInstanceID = _ApiClientConfig.CurrentValue.SignIn.DcaInstanceID,
                InstallKey = _ApiClientConfig.CurrentValue.SignIn.InstallKey,
                Version = _VersionService.ProductVersionAsString,
            };
            return await _LoginClient.Create().GetToken(request, ct).ConfigureAwait(false);
        }
        catch (ApiException ex) when (ex.StatusCode == HttpStatusCode.Unauthorized)
        {
            // Registered failure callbacks run first, and then the same ApiException is rethrown
            // to GetToken.
            OnUnAuthorised();
            throw;
        }
    }

    public async Task<string?> GetToken(CancellationToken ct)
    {
        try
        {
            if (!HasValidToken())
            {
                // This first check skips the lock entirely while the cached token is still valid.
                await _Locker.LockCommand(async (c) =>
                {
                    if (!HasValidToken())
                    {
                        _LastResponse = await GetAuthenticationResponse(c).ConfigureAwait(false);
                    }

                   
                }, ct).ConfigureAwait(false);
            }
            return _LastResponse != null ? _LastResponse.AccessToken : string.Empty;
        }
        catch (Exception ex)
        {
            // Every failure, including a 401 and a cancellation, reaches the caller wrapped in
            // ApiAuthenticationFailedException with the original as its inner exception.
            throw new ApiAuthenticationFailedException("Api authentication failed.", ex);
        }
    }

    public async Task<DcaIdentifiers> Get(CancellationToken ct)
    {

        // Calls GetToken until a response has been cached, because the identifiers below are read
        // from that response.
        while(_LastResponse == null)
        {
            _ = await GetToken(ct).ConfigureAwait(false);
        }
        // The instance ID comes from configuration, while the account and database IDs come from
        // the token response, cast to their enum types.
        var dcaInstanceID = new DcaInstanceID(_ApiClientConfig.CurrentValue.SignIn.DcaInstanceID);
        var accountID = new AccountID((Account_Values)_LastResponse.AccountID);
        var databaseID = new DatabaseID((Database_Values)_LastResponse.DatabaseID);
        return new DcaIdentifiers(dcaInstanceID, accountID, databaseID);
    }
}
