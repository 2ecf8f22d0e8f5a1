/*
 * Builds a Refit client for T from the named HttpClient whose name is T's short type name. It
 * reuses that instance until its hour is up, and the next Create call after that builds a fresh
 * one.
 */
using WELTERIX.Tools.TimeProvider;
using Refit;
using System;
using System.Net.Http;

namespace PELDARIX.Edge.Refit;

public class ClientFactory<T> : IClientFactory<T> where T : class
{
    private readonly IHttpClientFactory _HttpClientFactory;
    private readonly ITimeProvider _TimeProvider;
    private T? _Client;
    private DateTime _Expires;
    private readonly TimeSpan _ExpirePeriod;

    private readonly RefitSettings _RefitSettings = new RefitSettings()
    {
        UrlParameterFormatter = new RefitHelper.EnumsAsIntegersParameterFormatter()
    };

    public ClientFactory(IHttpClientFactory httpClientFactory, ITimeProvider timeProvider)
    {
        _HttpClientFactory = httpClientFactory;
        _TimeProvider = timeProvider;
        _ExpirePeriod = TimeSpan.FromMinutes(60);
    }

    public T Create()
    {
        // The expiry test is strictly greater-than. A client built at time t is reused through
        // t+60 min and rebuilt on the first call after that; on the first call _Client is null, so
        // the default _Expires never matters.
        if (_Client == null || _TimeProvider.Now > _Expires)
        {
            _Expires = _TimeProvider.Now + _ExpirePeriod;
            string clientName = typeof(T).Name;
            HttpClient httpClient = _HttpClientFactory.CreateClient(clientName);
            _Client = RestService.For<T>(httpClient, _RefitSettings);
        }

        return _Client;
    }
}
