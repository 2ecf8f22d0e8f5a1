/*
 * Registers named HttpClients for Refit interfaces, plus the token service that feeds them. Each
 * client is named after its interface, which is the same name ClientFactory<T> later passes to
 * CreateClient. Authorised clients get a retry policy, an optional explicit proxy, and a handler
 * that stamps a token taken from IGetTokenService. The login client gets no retry policy and no
 * token handler. GetTokenService is registered as one singleton and exposed both as
 * IGetTokenService and as ICurrentDcaIdentifiers, so every consumer shares a single token cache.
 */
using PELDARIX.Edge.Install.Definitions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Polly;
using Polly.Extensions.Http;
using Polly.Retry;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace PELDARIX.Edge.Refit;

public static class ClientFactory
{
    /// <summary>
    /// The policy retries up to 10 times on the failures HandleTransientHttpError covers:
    /// HttpRequestException, 5xx responses and 408. Before attempt n it waits 2^n seconds: 2 s, 4
    /// s, up to 1024 s on the tenth, about 34 minutes in all.
    /// </summary>
    private static IAsyncPolicy<HttpResponseMessage> GetRetryPolicy(ILogger logger)
    {
        //https://docs.microsoft.com/en-us/aspnet/core/fundamentals/http-requests?view=aspnetcore-5.0
        AsyncRetryPolicy<HttpResponseMessage> jitterer = HttpPolicyExtensions
            .HandleTransientHttpError()
            .WaitAndRetryAsync(10,
                      retryAttempt =>
                        TimeSpan.FromSeconds(Math.Pow(2, retryAttempt)),
                              onRetry: (response, timeSpan, retryCount, context) =>
                              {
                                  // When the call threw, only the exception is set and the warning
                                  // carries it. Otherwise the failing response supplies the URI
                                  // and status code.
                                  Exception? exception = response?.Exception;
                                  string? uri = response?.Result?.RequestMessage?.RequestUri?.ToString();
                                  HttpStatusCode? statusCode = response?.Result?.StatusCode;
                                  int maxRetry = 10;
                                  if (exception != null)
                                  {
                                      logger.LogWarning(exception, "{Uri} => An exception occurred on retry {RetryAttempt}/{maxRetry}", uri, retryCount, maxRetry);
                                  }
                                  else
                                  {
                                      logger.LogWarning("{Uri} => A non success code {StatusCode} was received on retry {RetryAttempt}/{maxRetry}", uri, statusCode, retryCount, maxRetry);
                                  }
                              });
        return jitterer;
    }


    /// <summary>
    /// Builds the primary handler that sends every request through the configured proxy, with
    /// Address and Port joined by a colon. Credentials are attached only when the config yields a
    /// NetworkCredential.
    /// </summary>
    private static HttpClientHandler ProxyHandler(ProxyConfig proxy)
    {
        var httpClientHandler = new HttpClientHandler()
        {
            UseProxy = true,
            Proxy = new WebProxy(proxy.Address + ":" + proxy.Port, proxy.BypassOnLocal),
            PreAuthenticate = proxy.PreAuthenticate,
            UseDefaultCredentials = proxy.UseDefaultCredentials,
        };

        System.Net.NetworkCredential? networkCredential = proxy.NetworkCredential();
        if (networkCredential != null)
        {
            httpClientHandler.Proxy.Credentials = networkCredential;
        }
        return httpClientHandler;
    }


    private static IServiceCollection SetupHttpClient<T>(this IServiceCollection services, string baseAddress, ProxyConfig proxy, bool useAuthorization = true) where T : class
    {
        // This short type name keys the named client and must match what ClientFactory<T>.Create
        // passes to CreateClient.
        string clientName = typeof(T).Name;

        //https://docs.microsoft.com/en-us/dotnet/architecture/microservices/implement-resilient-applications/use-httpclientfactory-to-implement-resilient-http-requests
        //https://docs.microsoft.com/en-us/aspnet/core/fundamentals/http-requests?view=aspnetcore-5.0
        IHttpClientBuilder b = services.AddHttpClient(clientName);
        _ = b.ConfigureHttpClient(c => c.BaseAddress = new Uri(baseAddress));

        if (useAuthorization)
        {
            // A Bearer header with no token is set as a default. HttpClient copies it onto each
            // request, and AuthenticatedDelegatingHandler uses its presence as the signal to
            // insert the real token.
            _ = b.ConfigureHttpClient(c => c.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer"));
        }

        // Handlers run in the order they are added, so the retry policy wraps the token handler
        // added below. Each retry therefore passes through the token handler again and picks up a
        // current token.
        _ = b.AddPolicyHandler((sp, rm) => GetRetryPolicy(sp.GetRequiredService<ILogger<HttpClient>>()));

        // When proxy auto-detection is on, the factory's default primary handler is kept.
        if (!proxy.AutoDetect)
        {
            _ = b.ConfigurePrimaryHttpMessageHandler(() => ProxyHandler(proxy));
        }
        if (useAuthorization)
        {
            _ = b.AddHttpMessageHandler(sp => new AuthenticatedDelegatingHandler(sp.GetRequiredService<IGetTokenService>().GetToken));
        }

        return services;
    }

    public static IServiceCollection SetupClient<TService, TImplementation>(this IServiceCollection services, string baseAddress, ProxyConfig proxy, bool useAuthorization = true)
        where TService : class
        where TImplementation : class, TService
    {

        // Registers the named HttpClient under TService's name, which ClientFactory<TService>
        // later looks up.
        _ = services.SetupHttpClient<TService>(baseAddress, proxy, useAuthorization: useAuthorization);

        // TryAdd means the first registration of TService and of the open generic factory wins, so
        // calling SetupClient for several services adds the factory only once.
        services.TryAddSingleton<TService, TImplementation>();
        services.TryAddSingleton(typeof(IClientFactory<>), typeof(ClientFactory<>));
        return services;
    }

    /// <summary>
    /// The login client is registered without the retry policy and without the token handler, so
    /// requests for a token neither wait on retries nor need a token themselves.
    /// </summary>
    public static IServiceCollection SetupLoginClient(this IServiceCollection services, string baseAddress, ProxyConfig proxy)
    {

        //https://docs.microsoft.com/en-us/aspnet/core/fundamentals/http-requests?view=aspnetcore-5.0
        IHttpClientBuilder b = services.AddHttpClient(typeof(LoginClient.Definition.ILoginClient).Name);
        _ = b.ConfigureHttpClient(c => c.BaseAddress = new Uri(baseAddress));

        if (!proxy.AutoDetect)
        {
            _ = b.ConfigurePrimaryHttpMessageHandler(() => ProxyHandler(proxy));
        }

        // The concrete GetTokenService is built on first resolution. Its dependencies come from
        // the container, including the login client factory that serves this named client.
        _ = services.AddSingleton(sp =>
        {
            IClientFactory<LoginClient.Definition.ILoginClient> loginClient = sp.GetRequiredService<IClientFactory<LoginClient.Definition.ILoginClient>>();
            IAuthenticationFailedService authenticationFailedService = sp.GetRequiredService<IAuthenticationFailedService>();

            return new GetTokenService(loginClient, sp.GetRequiredService<IOptionsMonitor<ApiClientConfig>>(), sp.GetRequiredService<PELDARIX.Edge.Install.Version.Definitions.IVersionService>(), authenticationFailedService);
        });
        // Both interfaces forward to the same GetTokenService singleton, so the cached token and
        // the identifiers read from it are shared.
        _ = services.AddSingleton<IGetTokenService>(sp => sp.GetRequiredService<GetTokenService>());
        _ = services.AddSingleton<Identifiers.Definition.ICurrentDcaIdentifiers>(sp => sp.GetRequiredService<GetTokenService>());
        services.TryAddSingleton(typeof(IClientFactory<>), typeof(ClientFactory<>));
        return services;
    }

}
