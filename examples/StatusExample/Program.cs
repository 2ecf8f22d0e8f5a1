// Logs a few statuses, takes the batch, posts it through the status client and reads it back.
// Usage: dotnet run --project examples/StatusExample -- [api address] [install key]
using Microsoft.Extensions.DependencyInjection;
using PELDARIX.Common;
using PELDARIX.Common.Enums;
using PELDARIX.Edge.Identifiers.Definition;
using PELDARIX.Edge.Install.Definitions.Configuration;
using PELDARIX.Edge.Install.Version;
using PELDARIX.Edge.Install.Version.Definitions;
using PELDARIX.Edge.Refit;
using PELDARIX.Edge.Status.Api.Definition;
using PELDARIX.Edge.Status.Api.Definition.ApiModel;
using PELDARIX.Edge.Status.Client.Definition;
using PELDARIX.Edge.Status.Definition;
using WELTERIX.Tools.TimeProvider;

// With no arguments the example uses the local default address and key; the first argument
// replaces the address and the second replaces the key.
string address = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
string installKey = args.Length > 1 ? args[1] : "stub-install-key";

var services = new ServiceCollection();
services.AddLogging();
services.AddSingleton<ITimeProvider, SystemTimeProvider>();
services.AddSingleton<IVersionService, VersionService>();
services.AddSingleton<IAuthenticationFailedService, AuthenticationFailedService>();
// The install key from the command line is passed only through the sign-in part of
// ApiClientConfig.
services.AddOptions<ApiClientConfig>().Configure(c => c.SignIn = new ApiSignInConfig { InstallKey = installKey });
services.SetupLoginClient(address, new ProxyConfig());
services.SetupRefitClient_CF_<IStatusClient_Post>(address, new ProxyConfig(), new HttpLogging());
services.SetupRefitClient_CF_<IStatusClient_Get>(address, new ProxyConfig(), new HttpLogging());
using ServiceProvider sp = services.BuildServiceProvider();

var batcher = new StatusBatcherProxy();
var statusLogger = new StatusLogger(batcher, sp.GetRequiredService<ITimeProvider>());
statusLogger.LogStatus("Example started");
statusLogger.LogStatus("Found {0} printers on {1}", 3, "10.0.0.0/24");
statusLogger.LogStatus("Example done");
// The batch is taken after the three LogStatus calls so it holds them, and ToList makes one list
// so the posted statuses and the printed count agree.
var batch = batcher.TakeBatch().ToStatuses().ToList();

// The same identifiers are used for posting and for reading back.
DcaIdentifiers ids = await sp.GetRequiredService<ICurrentDcaIdentifiers>().Get(CancellationToken.None);
await sp.GetRequiredService<IStatusClient_Post>().PostBatchStatuses(
    PostStatusRequest_ApiModel.FromModel(new PostStatusRequest(new BatchStatusNotification(ids, batch, DateTime.UtcNow))), CancellationToken.None);
Console.WriteLine($"Posted {batch.Count} statuses as {ids.ToDebugString()}");

// The account and database ids are passed as their raw enum values.
GetStatusResponse read = (await sp.GetRequiredService<IStatusClient_Get>().GetAllStatus(
    ids.DcaInstanceID, ids.AccountID.Value, ids.DatabaseID.Value, ProductType_Values.Edge, CancellationToken.None)).ToModel();
foreach (EdgeStatus status in read.Statuses)
{
    // The "u" format gives the sortable universal pattern, which ends in 'Z'.
    Console.WriteLine($"{status.DateTime:u}  {status.Message}");
}
