/*
 * Registers Refit clients through AddRefitClient, which makes T itself resolvable with its own
 * typed HttpClient instead of going through ClientFactory<T>. Authorised clients get a retry
 * policy, an optional explicit proxy, and a token handler. When configured, an HTTP logging
 * handler comes last. A second method registers the login client and exposes one GetTokenService
 * singleton as both the token source and the identifier source.
 */
using PELDARIX.Edge.Install.Definitions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Polly;
using Polly.Extensions.Http;
using Polly.Retry;
using Refit;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace PELDARIX.Edge.Refit;

public static class Extensions
{
    /// <summary>
    /// Retries up to 10 times on HttpRequestException, 5xx and 408, waiting 2^n seconds before
    /// attempt n: 2 s, then 4 s, up to 1024 s. Each retry is logged as an error tagged with the
    /// policy key from the Polly context.
    /// </summary>
    private static IAsyncPolicy<HttpResponseMessage> GetRetryPolicy(ILogger logger)
    {
        //https://docs.microsoft.com/en-us/aspnet/core/fundamentals/http-requests?view=aspnetcore-5.0
        AsyncRetryPolicy<HttpResponseMessage> jitterer = HttpPolicyExtensions
            .HandleTransientHttpError()
            .WaitAndRetryAsync(10,
                                  retryAttempt =>
                                    TimeSpan.FromSeconds(Math.Pow(2, retryAttempt)),
                                  (result, timeSpan, retryCount, context) =>
                                    {
                                      // In the exception branch only the URI, the attempt number
                                      // and the policy key are written; the status code is logged
                                      // only for failing responses.
                                      if (result.Exception != null)
                                      {
                                          logger.LogError("{Uri} => An exception occurred on retry {RetryAttempt} for {PolicyKey}",
                                              result?.Result?.RequestMessage?.RequestUri?.ToString(), retryCount, context.PolicyKey);
                                      }
                                      else
                                      {
                                          logger.LogError("{Uri} => A non success code {StatusCode} was received on retry {RetryAttempt} for {PolicyKey} ",
                                              result?.Result?.RequestMessage?.RequestUri?.ToString(), result?.Result?.StatusCode, retryCount, context.PolicyKey);
                                      }

                                    });
        return jitterer;
    }

    /// <summary>
    /// Routes traffic through the configured proxy at Address:Port, adding credentials only when
    /// the config supplies them.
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

    /// <summary>
    /// Path parameters that are enums are sent as their integer values, through the settings below.
    /// </summary>
    public static void SetupRefitClient_CF_<T>(this IServiceCollection services, string baseAddress, ProxyConfig proxy, HttpLogging logging, bool useAuthorization = true) where T : class
    {
        var refitSettings = new RefitSettings()
        {
            UrlParameterFormatter = new RefitHelper.EnumsAsIntegersParameterFormatter()
        };

        //https://docs.microsoft.com/en-us/dotnet/architecture/microservices/implement-resilient-applications/use-httpclientfactory-to-implement-resilient-http-requests
        //https://docs.microsoft.com/en-us/aspnet/core/fundamentals/http-requests?view=aspnetcore-5.0
        IHttpClientBuilder b = services.AddRefitClient<T>(refitSettings);
        _ = b.ConfigureHttpClient(c => c.BaseAddress = new Uri(baseAddress));

        if (useAuthorization)
        {
            // HttpClient copies this empty Bearer header onto each request, which tells
            // AuthenticatedDelegatingHandler to fill in the token.
            _ = b.ConfigureHttpClient(c => c.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer"));

        }
        // Added before the token and logging handlers, the policy is the outermost of them, so
        // every retry runs those inner handlers again.
        _ = b.AddPolicyHandler((sp, rm) => GetRetryPolicy(sp.GetRequiredService<ILogger<HttpClient>>()));

        if (!proxy.AutoDetect)
        {
            _ = b.ConfigurePrimaryHttpMessageHandler(() => ProxyHandler(proxy));
        }

        if (useAuthorization)
        {
            _ = b.AddHttpMessageHandler(sp => new AuthenticatedDelegatingHandler(sp.GetRequiredService<IGetTokenService>().GetToken));
        }

        // The logging handler is added last, which makes it innermost. It sees each attempt after
        // the token has been written; GetService returns null when no ILogger<T> is registered.
        if (logging.LogHttp)
        {
            _ = b.AddHttpMessageHandler(sp => new HttpLoggingDelegatingHandler(sp.GetService<ILogger<T>>(), logging));
        }
    }

    /// <summary>
    /// The login client has no retry policy and no token handler. Unlike the clients above, it uses
    /// the default Refit settings.
    /// </summary>
    public static void SetupLoginClient_(this IServiceCollection services, string loginBaseAddress, ProxyConfig proxy)
    {

        //https://docs.microsoft.com/en-us/dotnet/architecture/microservices/implement-resilient-applications/use-httpclientfactory-to-implement-resilient-http-requests
        //https://docs.microsoft.com/en-us/aspnet/core/fundamentals/http-requests?view=aspnetcore-5.0
        IHttpClientBuilder b = services.AddRefitClient<LoginClient.Definition.ILoginClient>().ConfigureHttpClient(c =>
        {
            c.BaseAddress = new Uri(loginBaseAddress);
        });


        if (!proxy.AutoDetect)
        {
            b.ConfigurePrimaryHttpMessageHandler(() =>
            {

                return ProxyHandler(proxy);
            });
        }


        // GetTokenService is built lazily, and it reaches the login API through
        // IClientFactory<ILoginClient>.
        services.AddSingleton((sp) =>
        {
            IClientFactory<LoginClient.Definition.ILoginClient> loginClient = sp.GetRequiredService<IClientFactory<LoginClient.Definition.ILoginClient>>();
            IAuthenticationFailedService authenticationFailedService = sp.GetRequiredService<IAuthenticationFailedService>();

            return new GetTokenService(loginClient, sp.GetRequiredService<IOptionsMonitor<ApiClientConfig>>(), sp.GetRequiredService<PELDARIX.Edge.Install.Version.Definitions.IVersionService>(), authenticationFailedService);
        });



        // Both interfaces resolve to the same GetTokenService instance, so they share one cached
        // token response.
        services.AddSingleton<IGetTokenService>(sp => sp.GetRequiredService<GetTokenService>());
        services.AddSingleton<Identifiers.Definition.ICurrentDcaIdentifiers>(sp => sp.GetRequiredService<GetTokenService>());
    }


}
