/*
 * Drives the API clients against the StubStack fixture's server and checks what comes back.
 * Clients builds a fresh ServiceProvider for each test: the sign-in settings, the login client and
 * the Refit clients, all pointed at _Stack.Url, with every log line gathered into _Logged. Most
 * tests read the identifiers from ICurrentDcaIdentifiers, send through one client and read the
 * result back through another. xUnit shares one StubStack across the class, so server state
 * outlives a test, while each test's own instance Guid keeps its statuses and tasks apart. The
 * update test builds the installer's own service graph instead of Clients.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PELDARIX.Common;
using PELDARIX.Common.Enums;
using PELDARIX.Edge.Api.Logger.Definition.ApiModel;
using PELDARIX.Edge.Connector.Basic.ApiModel;
using PELDARIX.Edge.Identifiers.Definition;
using PELDARIX.Edge.Install.Definitions.Configuration;
using PELDARIX.Edge.Install.Version;
using PELDARIX.Edge.Install.Version.Definitions;
using PELDARIX.Edge.Installer.Definitions;
using PELDARIX.Edge.Logger.Client.Definition;
using PELDARIX.Edge.LoginClient.Definition;
using PELDARIX.Edge.Refit;
using PELDARIX.Edge.Refit.DRClient;
using PELDARIX.Edge.Status.Api.Definition.ApiModel;
using PELDARIX.Edge.Status.Client.Definition;
using PELDARIX.Edge.Status.Definition;
using PELDARIX.Edge.Status.Definition.ApiModel;
using PELDARIX.Edge.Status.Definition.Interfaces;
using PELDARIX.Edge.StayAlive.Api.Definition.Enums;
using PELDARIX.Edge.StayAlive.Api.Definition.Models;
using PELDARIX.Edge.StayAlive.Client.Definition;
using PELDARIX.Edge.StayAlive.EventInjector.Client.Definition;
using PELDARIX.Edge.Update.Api.Definition;
using PELDARIX.Edge.Update.Client.Definitions;
using PELDARIX.OEM.Definition;
using WELTERIX.Tools.Collections;
using WELTERIX.Tools.TimeProvider;
using Xunit;

namespace PELDARIX.Edge.Tests;

/// <summary>
/// The API clients with sign-in, set up as 050 ClientFactory and Extensions do, against the
/// stand-in server.
/// </summary>
public class ApiClientTests : IClassFixture<StubStack>
{
    private readonly StubStack _Stack;
    /// <summary>
    /// xUnit makes a new class instance for each test, so every test uses its own Guid. The server
    /// keys statuses and tasks by instance, so no test sees another's entries.
    /// </summary>
    private readonly Guid _Instance = Guid.NewGuid();
    /// <summary>
    /// Every logger made by ListLoggerProvider adds its formatted lines to this one list, and it
    /// does so under a lock on the list.
    /// </summary>
    private readonly List<string> _Logged = new();

    public ApiClientTests(StubStack stack) => _Stack = stack;

    /// <summary>
    /// The stay-alive client is the only one set up with useAuthorization false. The server's /Poll
    /// still answers a request that has no Authorization header. A wrong installKey makes /Token
    /// refuse, so every authorized call then fails at sign-in.
    /// </summary>
    private ServiceProvider Clients(string installKey = StubStack.InstallKey, bool logHttp = false)
    {
        var services = new ServiceCollection();
        // Debug is the lowest level kept, so Debug messages are not filtered out before they reach
        // _Logged.
        services.AddLogging(b => b.SetMinimumLevel(LogLevel.Debug).AddProvider(new ListLoggerProvider(_Logged)));
        services.AddSingleton<ITimeProvider, SystemTimeProvider>();
        services.AddSingleton<IVersionService, VersionService>();
        services.AddSingleton<IAuthenticationFailedService, AuthenticationFailedService>();
        // installKey must equal the server's InstallKey for /Token to issue a token. _Instance is
        // the instance id that the identifiers report back, and the first test checks this.
        services.AddOptions<ApiClientConfig>().Configure(c => c.SignIn = new ApiSignInConfig { InstallKey = installKey, DcaInstanceID = _Instance });
        var proxy = new ProxyConfig();
        services.SetupLoginClient(_Stack.Url, proxy);
        services.SetupClient<IStatusClient, StatusClientViaFactory>(_Stack.Url, proxy);
        services.SetupClient<ILoggerClient, LoggerClientViaFactory>(_Stack.Url, proxy);
        services.SetupClient<IStayAliveClient, StayAliveClientViaFactory>(_Stack.Url, proxy, useAuthorization: false);
        services.SetupClient<IStayAliveAuthenticatedClient, StayAliveAuthenticatedClientViaFactory>(_Stack.Url, proxy);
        services.SetupClient<IStayAliveTaskInjectorClient, StayAliveTaskInjectorClientViaFactory>(_Stack.Url, proxy);
        // Only the two status Refit clients get this switch, and only the HTTP logging test turns
        // LogHttp on.
        var logging = new HttpLogging { LogHttp = logHttp };
        services.SetupRefitClient_CF_<IStatusClient_Post>(_Stack.Url, proxy, logging);
        services.SetupRefitClient_CF_<IStatusClient_Get>(_Stack.Url, proxy, logging);
        return services.BuildServiceProvider();
    }

    [Fact]
    public async Task Statuses_ArePostedAndReadBack()
    {
        using ServiceProvider sp = Clients();
        // The account and database come from the sign-in answer, which the server fills from its
        // settings. The first assertion compares them with StubStack's constants.
        DcaIdentifiers ids = await sp.GetRequiredService<ICurrentDcaIdentifiers>().Get(CancellationToken.None);
        // Moving this settable clock forward a minute between the two log calls gives the two
        // statuses different times.
        var clock = new FixedClock(new DateTime(2026, 5, 1, 8, 0, 0, DateTimeKind.Utc));
        var proxy = new StatusBatcherProxy();
        var logger = new StatusLogger(proxy, clock);
        logger.LogStatus("first");
        clock.Now = clock.Now.AddMinutes(1);
        logger.LogStatus("second {0}", 2);
        IStatusBatcher batch = proxy.TakeBatch();
        // This status carries one detail with one key-value pair, so the round trip also covers
        // nested data. Its time is the moved clock, one minute after the start.
        var detailed = new EdgeStatus(new StatusID(Guid.NewGuid()), clock.Now, "with details", new List<StatusDetail> { new StatusDetail("d", new List<StructuredKeyValue> { new("k", "v") }) });
        // The last assertions need sent[1] to be the second logged status, so ToStatuses must keep
        // logging order.
        var sent = batch.ToStatuses().Append(detailed).ToList();

        await sp.GetRequiredService<IStatusClient_Post>().PostBatchStatuses(PostStatusRequest_ApiModel.FromModel(
            new Status.Api.Definition.PostStatusRequest(new BatchStatusNotification(ids, sent, clock.Now))), CancellationToken.None);
        var get = sp.GetRequiredService<IStatusClient_Get>();
        // The server files a batch under instance, account and database and ignores the product
        // when reading. The list therefore holds exactly this test's three statuses.
        var all = (await get.GetAllStatus(ids.DcaInstanceID, ids.AccountID.Value, ids.DatabaseID.Value, ProductType_Values.Edge, CancellationToken.None)).ToModel();
        // The server keeps the statuses with this StatusID, newest first, and returns only the
        // first.
        var latest = (await get.GetLatestStatus(ids.DcaInstanceID, ids.AccountID.Value, ids.DatabaseID.Value, ProductType_Values.Edge, sent[1].StatusID, CancellationToken.None)).ToModel();

        Assert.Equal((_Instance, StubStack.AccountID, StubStack.DatabaseID), (ids.DcaInstanceID.Value, (int)ids.AccountID.Value, (int)ids.DatabaseID.Value));
        // The whole list must come back in order with every field equal, details included.
        Assert.Equal(new ListCollection<EdgeStatus>(sent), all.Statuses);
        Assert.Equal(new ListCollection<EdgeStatus>(sent[1]), latest.Statuses);
        // "second {0}" with argument 2 must come back formatted, so the logger fills in the
        // arguments before sending.
        Assert.Equal("second 2", latest.Statuses.Single().Message);
    }

    [Fact]
    public async Task EdgeRequestsLogsAndTasks_ReachTheServer()
    {
        using ServiceProvider sp = Clients();
        DcaIdentifiers ids = await sp.GetRequiredService<ICurrentDcaIdentifiers>().Get(CancellationToken.None);
        var stayAlive = sp.GetRequiredService<IStayAliveClient>();

        await sp.GetRequiredService<IStatusClient>().PutEdgeRequest(new PutEdgeRequest_Request_ApiModel
        {
            EdgeRequestId = Guid.NewGuid(), StatusId = EdgeRequestStatus_Values.Completed, DcaIdentifiers = DcaIdentifiers_ApiModel.FromModel(ids)
        }, CancellationToken.None);
        // The server replies with Zippedlogs.Length, so the first assertion holds only while this
        // string is 32 characters long.
        PutDcaLogResponse log = await sp.GetRequiredService<ILoggerClient>().PutLogs(new PutDcaLogRequest
        {
            DcaIdentifiers = DcaIdentifiers_ApiModel.FromModel(ids), RequestID = Guid.NewGuid(), ProductType = ProductType_Values.Edge, Zippedlogs = "UEsFBgAAAAAAAAAAAAAAAAAAAAAAAA=="
        }, CancellationToken.None);
        // No task has been added for this test's instance yet, so the server reports nothing
        // pending.
        bool before = (await stayAlive.Poll(_Instance, CancellationToken.None)).Result;
        // The payload lives five minutes. It is still unexpired when polled straight afterwards,
        // which makes the next poll true.
        await sp.GetRequiredService<IStayAliveTaskInjectorClient>().PostTasks(new PostPayloadRequest(Guid.NewGuid(), new List<PayloadRequestCollection>
        {
            new() { DcaInstanceID = _Instance, Payloads = { new PayloadRequest(TimeSpan.FromMinutes(5), new EventContent(Event_Values.ForceCollectAll, "go")) } }
        }), CancellationToken.None);
        // This overload adds the database to the path. The server's route ignores it and runs the
        // same Poll.
        bool after = (await stayAlive.Poll(_Instance, (int)ids.DatabaseID.Value, CancellationToken.None)).Result;
        // /Tasks takes the instance's whole list out of the server, so the tasks are handed out
        // once. The final poll is false because of this.
        TaskResult tasks = await sp.GetRequiredService<IStayAliveAuthenticatedClient>().GetTasks(_Instance, CancellationToken.None);

        Assert.Contains("Stored 32 characters", log.Message);
        Assert.False(before);
        Assert.True(after);
        Assert.Equal("go", Assert.Single(tasks.Payloads).EventContent.Content);
        Assert.False((await stayAlive.Poll(_Instance, CancellationToken.None)).Result);
    }

    [Fact]
    public async Task UpdateClient_ListsTheLatestVersionsOfThePackages()
    {
        // The assertion expects exactly Edge and Updater, so it relies on Reset leaving no other
        // package in the folder.
        _Stack.Reset();
        _Stack.AddPackage(ProductType_Values.Edge, "Edge");
        _Stack.AddPackage(ProductType_Values.Updater, "Updater");
        using ServiceProvider sp = PELDARIX.Edge.Installer.Program.BuildServices(new Options.InstallOptions()).BuildServiceProvider();
        var client = sp.GetRequiredService<IUpdateApiClient>();
        var oem = sp.GetRequiredService<IEdgeOEM>().OemID;

        GetClientLatestVersionsResponse mine = await client.GetClientLatestVersions(_Instance, "linux-x64", oem, CancellationToken.None);
        GetAllLatestVersionsResponse all = await client.GetAllLatestVersions(oem, CancellationToken.None);

        // Both endpoints build their lists from the same package folder and release version, so
        // one check serves both. Order() sorts the strings, which makes the server's ordering
        // irrelevant.
        foreach (var products in new[] { mine.Products, Assert.Single(all.LatestVersions).Products })
        {
            Assert.Equal(new[] { "Edge 2.1.0.7", "Updater 2.1.0.7" }, products.Select(p => $"{p.ProductType} {p.Version}").Order());
        }
    }

    [Fact]
    public async Task RefusedSignIn_ReachesTheListeners_AndFailsTheCall()
    {
        using ServiceProvider sp = Clients(installKey: "not-the-key");
        int failed = 0;
        // The callback counts how often the authentication-failed listeners run.
        sp.GetRequiredService<IAuthenticationFailedService>().Register(() => failed++);

        var ex = await Assert.ThrowsAsync<global::Refit.ApiRequestException>(() =>
            sp.GetRequiredService<IStayAliveAuthenticatedClient>().GetTasks(_Instance, CancellationToken.None));

        // The failed sign-in reaches the listeners exactly once for this one call.
        Assert.Equal(1, failed);
        // The refusal is nested: ApiRequestException wraps ApiAuthenticationFailedException, which
        // wraps the 401 ApiException from /Token.
        var failure = Assert.IsType<ApiAuthenticationFailedException>(ex.InnerException);
        Assert.Equal(System.Net.HttpStatusCode.Unauthorized, Assert.IsType<global::Refit.ApiException>(failure.InnerException).StatusCode);
    }

    [Fact]
    public async Task HttpLogging_LogsRequestAndResponse_WithTheTokenMasked()
    {
        using ServiceProvider sp = Clients(logHttp: true);
        DcaIdentifiers ids = await sp.GetRequiredService<ICurrentDcaIdentifiers>().Get(CancellationToken.None);

        // EdgeUi is only a path segment here. The server returns the same list whatever the
        // product is.
        await sp.GetRequiredService<IStatusClient_Get>().GetAllStatus(ids.DcaInstanceID, ids.AccountID.Value, ids.DatabaseID.Value, ProductType_Values.EdgeUi, CancellationToken.None);

        string text = string.Join("\n", _Logged);
        // The product appears in the logged URL as a number, not by name, because the URL
        // parameters carry enum numbers.
        Assert.Contains($"Request - GET Version: 1.1 {_Stack.Url}/Status/{_Instance}/{StubStack.AccountID}/{StubStack.DatabaseID}/20", text);
        // The header is logged with its value masked, and no "Bearer " text may appear anywhere,
        // so the token never reaches the log.
        Assert.Contains("Authorization: ***", text);
        Assert.Contains("Response - Status Code: OK", text);
        Assert.DoesNotContain("Bearer ", text);
    }

    /// <summary>
    /// Every logger it makes shares one list. Dispose has nothing to release.
    /// </summary>
    private sealed class ListLoggerProvider(List<string> lines) : ILoggerProvider
    {
        public ILogger CreateLogger(string categoryName) => new ListLogger(lines);
        public void Dispose() { }

        private sealed class ListLogger(List<string> lines) : ILogger
        {
            /// <summary>
            /// There are no scopes, and every level is enabled, so only the builder's minimum level
            /// filters.
            /// </summary>
            public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;
            public bool IsEnabled(LogLevel logLevel) => true;
            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
            {
                // The formatter renders the message with its arguments, which is the text the
                // assertions search.
                lock (lines) lines.Add(formatter(state, exception));
            }
        }
    }
}
