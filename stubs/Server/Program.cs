// Stand-in for the product's cloud API (sign-in, update, unregister, status, log, stay-alive): that
// server cannot be had here. A small minimal API on 127.0.0.1 with the routes of the client
// interfaces in the build, using their ApiModel classes. It works on what it is sent: tokens for
// the install key its settings name, packages from the folder its settings name, and the
// unregistrations, statuses, logs and tasks it was sent, kept in memory (unregistrations and logs
// also as JSON lines in its data folder).
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.Json;
using PELDARIX.Common.Enums;
using PELDARIX.Edge.Api.Auth.Definition;
using PELDARIX.Edge.Api.Logger.Definition.ApiModel;
using PELDARIX.Edge.Api.Unregsiter.Definition.ApiModel;
using PELDARIX.Edge.Status.Api.Definition.ApiModel;
using PELDARIX.Edge.Status.Definition.ApiModel;
using PELDARIX.Edge.StayAlive.Api.Definition.Models;
using PELDARIX.Edge.Update.Api.Definition;
using ReleaseType_Values = PELDARIX.ClientStore.Enums.ReleaseType_Values;

var builder = WebApplication.CreateBuilder(args);
// Refit writes enums in bodies by name; the URL parameters carry their numbers.
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.Converters.Add(new System.Text.Json.Serialization.JsonStringEnumConverter()));
var app = builder.Build();
IConfigurationSection settings = app.Configuration.GetSection("StubServer");
string installKey = settings["InstallKey"] ?? string.Empty;
string releaseVersion = settings["ReleaseVersion"] ?? "1.0.0.0";
string packageFolder = settings["PackageFolder"] ?? "packages";
string dataFolder = settings["DataFolder"] ?? "data";
Directory.CreateDirectory(dataFolder);

var tokens = new ConcurrentDictionary<string, DateTime>();
var downloads = new ConcurrentDictionary<Guid, string>();
var statuses = new ConcurrentDictionary<string, List<EdgeStatus_ApiModel>>();
var edgeRequests = new ConcurrentBag<PutEdgeRequest_Request_ApiModel>();
var tasks = new ConcurrentDictionary<Guid, List<PayloadResult>>();

// A route called with a Bearer header needs a token this server issued that has not expired;
// `required` routes need one even when the header is missing.
bool Refused(HttpRequest request, bool required)
{
    string header = request.Headers.Authorization.ToString();
    if (header.Length == 0) return required;
    string token = header.StartsWith("Bearer ") ? header["Bearer ".Length..].Trim() : string.Empty;
    return !(tokens.TryGetValue(token, out DateTime expires) && expires > DateTime.UtcNow);
}

void Record(string file, object entry) =>
    File.AppendAllText(Path.Combine(dataFolder, file), JsonSerializer.Serialize(entry) + Environment.NewLine);

// A status batch names no product, so statuses are kept per instance, account and database, and
// every product reads the same list.
string StatusKey(Guid dca, int account, int database) => $"{dca}/{account}/{database}";

string? PackageFor(int product) =>
    Enum.IsDefined(typeof(ProductType_Values), product) ? Path.Combine(packageFolder, (ProductType_Values)product + ".zip") is var p && File.Exists(p) ? p : null : null;

string Hash(HashAlgorithm algorithm, string path)
{
    using var f = File.OpenRead(path);
    using (algorithm) return Convert.ToHexString(algorithm.ComputeHash(f));
}

app.MapPost("/Token", (PostTokenRequest request) =>
{
    if (request.InstallKey != installKey)
    {
        app.Logger.LogWarning("Token refused for instance {DcaInstanceID}: unknown install key", request.DcaInstanceID);
        return Results.Unauthorized();
    }
    double lifetime = settings.GetValue("TokenLifetimeSeconds", 3600.0);
    string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
    tokens[token] = DateTime.UtcNow.AddSeconds(lifetime);
    app.Logger.LogInformation("Token issued to instance {DcaInstanceID} version {Version}", request.DcaInstanceID, request.Version);
    return Results.Ok(new PostTokenResponse
    {
        AccessToken = token,
        AccountID = settings.GetValue("AccountID", 0),
        DatabaseID = settings.GetValue("DatabaseID", 0),
        Expires_in = lifetime,
    });
});

// The answer is null when no package of the product is in the package folder ("not found").
app.MapGet("/LatestVersion/{dca:guid}/{rid}/{product:int}/{major:int}/{minor:int}/{build:int}/{revision:int}/{oem:int}",
    (HttpRequest http, Guid dca, string rid, int product, int major, int minor, int build, int revision, int oem) =>
{
    if (Refused(http, false)) return Results.Unauthorized();
    string? package = PackageFor(product);
    app.Logger.LogInformation("LatestVersion of product {Product} for {Dca} ({Rid}, oem {Oem}, has {Major}.{Minor}.{Build}.{Revision}): {Package}", product, dca, rid, oem, major, minor, build, revision, package ?? "none");
    if (package == null) return Results.Content("null", "application/json");

    var id = Guid.NewGuid();
    downloads[id] = package;
    return Results.Json(new GetLatestVersionDetailsResponse
    {
        LatestVersionID = id,
        LatestVersion = Version.Parse(releaseVersion),
        SHA1Hash = Hash(SHA1.Create(), package),
        SHA256Hash = Hash(SHA256.Create(), package),
        SHA512Hash = Hash(SHA512.Create(), package),
        ReleaseDate = File.GetLastWriteTimeUtc(package),
    });
});

// One product per package in the folder, at the released version, from the same settings as /LatestVersion.
List<ProductVersion> Products() => Enum.GetValues<ProductType_Values>()
    .Select(p => (Product: p, Package: PackageFor((int)p))).Where(p => p.Package != null)
    .Select(p => new ProductVersion { ProductType = p.Product, Version = releaseVersion, ReleaseDate = File.GetLastWriteTimeUtc(p.Package!) })
    .ToList();
ReleaseType_Values releaseType = settings.GetValue("ReleaseType", ReleaseType_Values.Normal);

app.MapGet("/LatestVersions/{dca:guid}/{rid}/{oem:int}", (HttpRequest http, Guid dca, string rid, int oem) =>
{
    if (Refused(http, false)) return Results.Unauthorized();
    List<ProductVersion> products = Products();
    app.Logger.LogInformation("LatestVersions for {Dca} ({Rid}, oem {Oem}): {Count} products", dca, rid, oem, products.Count);
    return Results.Json(new GetClientLatestVersionsResponse { ReleaseType = releaseType, Products = products });
});

app.MapGet("/LatestVersions/{oem:int}", (HttpRequest http, int oem) =>
{
    if (Refused(http, false)) return Results.Unauthorized();
    var info = new LatestVersionInfo { ReleaseType = releaseType, RID = settings["RID"] ?? "linux-x64", Products = Products() };
    app.Logger.LogInformation("LatestVersions of oem {Oem}: {Count} products", oem, info.Products.Count);
    return Results.Json(new GetAllLatestVersionsResponse { LatestVersions = { info } });
});

app.MapGet("/Download/{dca:guid}/{id:guid}", (HttpRequest http, Guid dca, Guid id) =>
{
    if (Refused(http, false)) return Results.Unauthorized();
    if (!downloads.TryGetValue(id, out string? package)) return Results.NotFound();
    app.Logger.LogInformation("Download {Id} by {Dca}: {Package}", id, dca, package);
    return Results.File(package, "application/zip", Path.GetFileName(package));
});

app.MapPost("/Unregister", (HttpRequest http, PostUnregsiterRequest_ApiModel request) =>
{
    if (Refused(http, true)) return Results.Unauthorized();
    var ids = request.DcaIdentifiers;
    Record("unregistered.jsonl", new { DcaInstanceID = ids.DcaInstanceID.Value, AccountID = ids.AccountID.Value, DatabaseID = ids.DatabaseID.Value, At = DateTime.UtcNow });
    app.Logger.LogInformation("Unregistered instance {DcaInstanceID} (account {AccountID}, database {DatabaseID})", ids.DcaInstanceID.Value, ids.AccountID.Value, ids.DatabaseID.Value);
    return Results.Ok(new PostUnregisterResponse_ApiModel());
});

app.MapPut("/Log", (HttpRequest http, PutDcaLogRequest request) =>
{
    if (Refused(http, false)) return Results.Unauthorized();
    Record("logs.jsonl", request);
    int size = request.Zippedlogs?.Length ?? 0;
    app.Logger.LogInformation("Logs {RequestID} of {ProductType} from {Dca}: {Size} characters", request.RequestID, request.ProductType, request.DcaIdentifiers.DcaInstanceID.Value, size);
    return Results.Ok(new PutDcaLogResponse { Message = $"Stored {size} characters of logs for request {request.RequestID}" });
});

app.MapPost("/Status", (HttpRequest http, PostStatusRequest_ApiModel request) =>
{
    if (Refused(http, true)) return Results.Unauthorized();
    var batch = request.BatchStatusNotification;
    var ids = batch.DcaIdentifiers;
    List<EdgeStatus_ApiModel> list = statuses.GetOrAdd(StatusKey(ids.DcaInstanceID.Value, (int)ids.AccountID.Value, (int)ids.DatabaseID.Value), _ => new List<EdgeStatus_ApiModel>());
    lock (list) list.AddRange(batch.Statuses);
    app.Logger.LogInformation("{Count} statuses from {Dca}", batch.Statuses.Count, ids.DcaInstanceID.Value);
    return Results.Ok(new PostStatusResponse_ApiModel());
});

app.MapGet("/Status/{dca:guid}/{account:int}/{database:int}/{product:int}", (HttpRequest http, Guid dca, int account, int database, int product) =>
{
    if (Refused(http, true)) return Results.Unauthorized();
    List<EdgeStatus_ApiModel> list = statuses.GetOrAdd(StatusKey(dca, account, database), _ => new List<EdgeStatus_ApiModel>());
    lock (list) return Results.Ok(new GetStatusResponse_ApiModel { Statuses = list.ToList() });
});

app.MapGet("/Status/{dca:guid}/{account:int}/{database:int}/{product:int}/{statusID:guid}", (HttpRequest http, Guid dca, int account, int database, int product, Guid statusID) =>
{
    if (Refused(http, true)) return Results.Unauthorized();
    List<EdgeStatus_ApiModel> list = statuses.GetOrAdd(StatusKey(dca, account, database), _ => new List<EdgeStatus_ApiModel>());
    lock (list) return Results.Ok(new GetStatusResponse_ApiModel
    {
        Statuses = list.Where(s => s.StatusID.Value == statusID).OrderByDescending(s => s.DateTime).Take(1).ToList()
    });
});

app.MapPut("/EdgeRequest", (HttpRequest http, PutEdgeRequest_Request_ApiModel request) =>
{
    if (Refused(http, true)) return Results.Unauthorized();
    edgeRequests.Add(request);
    app.Logger.LogInformation("Edge request {EdgeRequestId} is {StatusId} ({SubStatusId}): {Comment}", request.EdgeRequestId, request.StatusId, request.SubStatusId, request.Comment);
    return Results.Ok(new PutEdgeRequest_Response_ApiModel());
});

IResult Poll(HttpRequest http, Guid dca)
{
    if (Refused(http, false)) return Results.Unauthorized();
    bool pending = tasks.TryGetValue(dca, out List<PayloadResult>? list) && list.Any(p => p.Expires == null || p.Expires > DateTime.UtcNow);
    return Results.Ok(new PollResult(pending));
}
app.MapGet("/Poll/{dca:guid}", (HttpRequest http, Guid dca) => Poll(http, dca));
app.MapGet("/Poll/{dca:guid}/{database:int}", (HttpRequest http, Guid dca, int database) => Poll(http, dca));

// Hands out the instance's tasks that have not expired, once.
app.MapGet("/Tasks/{dca:guid}", (HttpRequest http, Guid dca) =>
{
    if (Refused(http, true)) return Results.Unauthorized();
    List<PayloadResult> payloads = tasks.TryRemove(dca, out List<PayloadResult>? list) ? list.Where(p => p.Expires == null || p.Expires > DateTime.UtcNow).ToList() : new List<PayloadResult>();
    return Results.Ok(new TaskResult { ID = Guid.NewGuid(), Created = DateTime.UtcNow, Payloads = payloads });
});

app.MapPost("/AddTasks", (HttpRequest http, PostPayloadRequest request) =>
{
    if (Refused(http, true)) return Results.Unauthorized();
    foreach (PayloadRequestCollection collection in request.PayloadRequests)
    {
        List<PayloadResult> list = tasks.GetOrAdd(collection.DcaInstanceID, _ => new List<PayloadResult>());
        lock (list) list.AddRange(collection.Payloads.Select(p => new PayloadResult(p)));
        app.Logger.LogInformation("Tasks from {ApplicationID}: {Collection}", request.ApplicationID, collection);
    }
    return Results.Ok(new PostPayloadsResponse());
});

app.Run();
