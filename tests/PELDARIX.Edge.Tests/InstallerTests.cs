/*
 * Runs the installer's verbs against the StubStack fixture and checks what they leave behind: the
 * install file, the install folders, the systemd unit files, the fixture's systemctl state and the
 * records the server writes. Most tests call StubStack.RunInstaller, which returns the exit code
 * and the captured output. The hash test builds the installer's services itself so it can swap in
 * a client. The constructor resets the fixture, calls RemoveUnits with the Edge service name's
 * prefix and adds an Edge package. Dispose calls RemoveUnits again, so each test starts with one
 * Edge release and its own install path.
 */
using Microsoft.Extensions.DependencyInjection;
using PELDARIX.Common.Enums;
using PELDARIX.Edge.Install.Definitions.Configuration;
using PELDARIX.Edge.Installer.Definitions;
using PELDARIX.Edge.Installer.Location.Definitions;
using PELDARIX.Edge.Installer.Location.Definitions.Extensions;
using PELDARIX.Edge.Refit;
using PELDARIX.Edge.Refit.DRClient;
using PELDARIX.Edge.Update.Api.Definition;
using PELDARIX.Edge.Update.Client.Definitions;
using PELDARIX.OEM.Definition;
using Xunit;

namespace PELDARIX.Edge.Tests;

/// <summary>
/// The installer's verbs through its own start, against the stand-in server and service manager.
/// </summary>
public class InstallerTests : IClassFixture<StubStack>, IDisposable
{
    private readonly StubStack _Stack;
    private readonly string _Path;

    public InstallerTests(StubStack stack)
    {
        _Stack = stack;
        // The "N" format writes the Guid as 32 hex digits with no dashes. Every test therefore
        // gets a new install folder under Work.
        _Path = Path.Combine(stack.Work, "install-" + Guid.NewGuid().ToString("N"));
        _Stack.Reset();
        // Split('-')[0] keeps the text before the first '-', or the whole name if it has none. For
        // a name "x-y" this passes "x".
        StubStack.RemoveUnits(Unit.Split('-')[0]);
        _Stack.AddPackage(ProductType_Values.Edge, "Edge");
    }

    public void Dispose() => StubStack.RemoveUnits(Unit.Split('-')[0]);

    /// <summary>
    /// The cast needs Locations to implement IEdgeOEM. If it does not, every test that reads Unit
    /// throws InvalidCastException.
    /// </summary>
    private string Unit => ((IEdgeOEM)_Stack.Locations).ServiceName(ProductType_Values.Edge);

    /// <summary>
    /// This is the Edge folder that the installer derives from the fixture's locations and this
    /// test's _Path.
    /// </summary>
    private string EdgeFolder => new InstallFolders(_Stack.Locations, _Path).GetInstallPathFor(ProductType_Values.Edge);

    [Fact]
    public void Info_PrintsTheFourSections()
    {
        var (rc, output) = StubStack.RunInstaller("info");

        Assert.Equal(0, rc);
        Assert.Contains(".NET Core version", output);
        Assert.Contains("OS Version", output);
        Assert.Contains("Bitness", output);
        Assert.Contains("Assembly build Runtime Identity: linux-x64", output);
    }

    [Fact]
    public void UnknownVerb_ExitsNonZero()
    {
        Assert.NotEqual(0, StubStack.RunInstaller("nosuchverb").ExitCode);
    }

    [Fact]
    public void Install_UnpacksRecordsRegistersAndStartsTheProduct()
    {
        string instance = Guid.NewGuid().ToString();

        // -p, -k and -i give the install path, install key and instance id, and the assertions
        // read these back from the install file.
        var (rc, output) = StubStack.RunInstaller("install", "-u", "-v", "-w", "-p", _Path, "-k", "the-key", "-i", instance);

        // Passing output as the message shows the installer's log when the run fails.
        Assert.True(rc == 0, output);
        Assert.True(File.Exists(Path.Combine(EdgeFolder, "Edge")));
        InstallConfig config = _Stack.ReadInstallFile();
        Assert.Equal("the-key", config.ApiClient.SignIn.InstallKey);
        Assert.Equal(Guid.Parse(instance), config.ApiClient.SignIn.DcaInstanceID);
        // The install file keeps the server address the installer used.
        Assert.Equal(_Stack.Url, config.ApiEndpoint.UpdateBaseAddress);
        InstallDetail detail = Assert.Single(config.Installs);
        // The version must be the one the server reports for the Edge package. ServiceName must
        // match the unit that the later checks look for.
        Assert.Equal((ProductType_Values.Edge, EdgeFolder, "Edge", Unit, new Version(2, 1, 0, 7)), (detail.Product, detail.Folder, detail.ServiceExe, detail.ServiceName, detail.Version));
        Assert.Contains("ExecStart=" + Path.Combine(EdgeFolder, "Edge"), File.ReadAllText($"/lib/systemd/system/{Unit}.service"));
        Assert.True(File.Exists($"/etc/systemd/system/{Unit}.service"));
        // Trim drops the trailing newline from the systemctl output.
        Assert.Equal("enabled", _Stack.Systemctl("is-enabled", Unit).Trim());
        Assert.Contains("Active: active (running)", _Stack.Systemctl("status", Unit));
        // Nothing may stay behind in the update folder once the package is unpacked.
        Assert.Empty(Directory.GetFiles(_Stack.Locations.STORAGE_UPDATE_FOLDER));
    }

    [Fact]
    public void Install_KeepsTheInstanceIdFromRunToRun_AndSkipsDownloadAndRegistering()
    {
        // The second run's result is not checked. The assertions read the install file after both
        // runs and compare it with the instance id written by the first.
        var (rc, output) = StubStack.RunInstaller("install", "-d", "-r", "-p", _Path);
        Guid first = _Stack.ReadInstallFile().ApiClient.SignIn.DcaInstanceID;
        StubStack.RunInstaller("install", "-d", "-r", "-p", _Path);

        Assert.True(rc == 0, output);
        Assert.True(Directory.Exists(EdgeFolder));
        Assert.Empty(Directory.GetFileSystemEntries(EdgeFolder));
        Assert.Empty(_Stack.ReadInstallFile().Installs);
        Assert.Equal(first, _Stack.ReadInstallFile().ApiClient.SignIn.DcaInstanceID);
        // Neither run passed -k, yet the stored key must equal StubStack.InstallKey.
        Assert.Equal(StubStack.InstallKey, _Stack.ReadInstallFile().ApiClient.SignIn.InstallKey);
        Assert.False(File.Exists($"/lib/systemd/system/{Unit}.service"));
    }

    [Fact]
    public void Install_TakesTheProxyFromTheProxyFile()
    {
        string proxyFile = Path.Combine(_Stack.Work, "proxy.json");
        // The assertions expect the three fields of this file, unchanged, in ApiClient.Proxy.
        File.WriteAllText(proxyFile, "{ \"Address\": \"http://proxy.local\", \"Port\": 3128, \"AutoDetect\": false }");

        var (rc, output) = StubStack.RunInstaller("install", "-d", "-r", "-p", _Path, "--ProxyFile", proxyFile);

        Assert.True(rc == 0, output);
        ProxyConfig proxy = _Stack.ReadInstallFile().ApiClient.Proxy;
        Assert.Equal(("http://proxy.local", 3128, false), (proxy.Address, proxy.Port, proxy.AutoDetect));
    }

    [Theory]
    [InlineData("-i", "not-a-guid", "not a Guid")]
    [InlineData("-o", "NORTEVAN", "does not belong to this build")]
    public void Install_RefusesWrongInput_TouchingNothing(string option, string value, string why)
    {
        // Deleting the storage folder first means its absence afterwards shows the refused run
        // never created it.
        Directory.Delete(_Stack.Locations.STORAGE_APP_FOLDER, true);

        var (rc, output) = StubStack.RunInstaller("install", "-p", _Path, option, value);

        Assert.NotEqual(0, rc);
        Assert.Contains(why, output);
        // A refused run must exit non-zero, say why, and create neither the install path nor the
        // storage folder.
        Assert.False(Directory.Exists(_Path));
        Assert.False(Directory.Exists(_Stack.Locations.STORAGE_APP_FOLDER));
    }

    [Fact]
    public void Install_ProductWithoutRelease_IsSkipped()
    {
        // The constructor adds only an Edge package, so the server answers null for EdgeUi. The
        // run must still exit 0, record no install and write no EdgeUi unit.
        var (rc, output) = StubStack.RunInstaller("install", "-e", "-u", "-w", "-p", _Path);

        Assert.True(rc == 0, output);
        Assert.Contains("No release of EdgeUi", output);
        Assert.Empty(_Stack.ReadInstallFile().Installs);
        string unit = ((IEdgeOEM)_Stack.Locations).ServiceName(ProductType_Values.EdgeUi);
        Assert.False(File.Exists($"/lib/systemd/system/{unit}.service") || File.Exists($"/etc/systemd/system/{unit}.service"), output);
    }

    [Fact]
    public async Task Install_StopsOnAHashMismatch_LeavingTheFolderAsItWas()
    {
        // An existing Edge file with known content lets the test prove that a failed install
        // leaves it untouched.
        Directory.CreateDirectory(EdgeFolder);
        File.WriteAllText(Path.Combine(EdgeFolder, "Edge"), "old");
        // The client registered next is added after BuildServices. Microsoft DI resolves a single
        // service from its last registration, so the install uses OtherHashClient.
        IServiceCollection services = PELDARIX.Edge.Installer.Program.BuildServices(new Options.InstallOptions());
        // The server's answer names a hash that the package it then sends does not have.
        services.AddSingleton<IUpdateApiClient>(sp => new OtherHashClient(new UpdateApiClientViaFactory(sp.GetRequiredService<IClientFactory<IUpdateApiClient>>())));
        using ServiceProvider provider = services.BuildServiceProvider();

        // DontInstallUpdater keeps the run to Edge alone.
        int rc = await provider.GetRequiredService<IInstallService>().Install(new Options.InstallOptions { Path = _Path, DontInstallUpdater = true }, CancellationToken.None);

        Assert.NotEqual(0, rc);
        Assert.Equal("old", File.ReadAllText(Path.Combine(EdgeFolder, "Edge")));
        Assert.Empty(_Stack.ReadInstallFile().Installs);
        Assert.Empty(Directory.GetFiles(_Stack.Locations.STORAGE_UPDATE_FOLDER));
    }

    /// <summary>
    /// This helper fails the test, showing the output, unless the install exits 0. Uninstall tests
    /// use it to set up a machine with Edge installed.
    /// </summary>
    private (int ExitCode, string Output) InstallEdge(string instance)
    {
        var r = StubStack.RunInstaller("install", "-u", "-v", "-w", "-p", _Path, "-i", instance);
        Assert.True(r.ExitCode == 0, r.Output);
        return r;
    }

    [Fact]
    public void Uninstall_SignsOffRemovesServiceFoldersAndStorage()
    {
        string instance = Guid.NewGuid().ToString();
        InstallEdge(instance);

        var (rc, output) = StubStack.RunInstaller("uninstall");

        Assert.True(rc == 0, output);
        // The server appends one JSON line per unregistration with the properties in declaration
        // order. This prefix therefore checks the instance, account and database that the
        // uninstall signed off with. Doubled braces in the interpolated string produce literal
        // braces.
        Assert.Contains($"{{\"DcaInstanceID\":\"{instance}\",\"AccountID\":{StubStack.AccountID},\"DatabaseID\":{StubStack.DatabaseID},", File.ReadAllText(Path.Combine(_Stack.Data, "unregistered.jsonl")));
        Assert.False(File.Exists($"/lib/systemd/system/{Unit}.service"));
        Assert.False(File.Exists($"/etc/systemd/system/{Unit}.service"));
        // The fixture's systemctl keeps enabled and active state as files named after the unit,
        // and both must be gone.
        Assert.False(File.Exists(Path.Combine(_Stack.SystemctlState, Unit + ".enabled")));
        Assert.False(File.Exists(Path.Combine(_Stack.SystemctlState, Unit + ".active")));
        Assert.False(Directory.Exists(EdgeFolder));
        Assert.False(Directory.Exists(_Stack.Locations.STORAGE_APP_FOLDER));
    }

    [Fact]
    public void Uninstall_KeepSettings_KeepsTheStorage()
    {
        InstallEdge(Guid.NewGuid().ToString());

        var (rc, output) = StubStack.RunInstaller("uninstall", "-k");

        Assert.True(rc == 0, output);
        Assert.False(Directory.Exists(EdgeFolder));
        // With -k the install file survives while the product folder is removed.
        Assert.True(File.Exists(_Stack.InstallFile));
    }

    [Fact]
    public void Uninstall_FailedSignOff_IsLoggedAndTheRestIsDone()
    {
        string instance = Guid.NewGuid().ToString();
        InstallEdge(instance);
        // The install file is rewritten through its wrapper with a key the server rejects, so the
        // uninstall's sign-in gets 401 from /Token.
        InstallConfigWrapper config = Newtonsoft.Json.JsonConvert.DeserializeObject<InstallConfigWrapper>(File.ReadAllText(_Stack.InstallFile))!;
        config.InstallConfig.ApiClient.SignIn.InstallKey = "wrong-key";
        File.WriteAllText(_Stack.InstallFile, Newtonsoft.Json.JsonConvert.SerializeObject(config));

        var (rc, output) = StubStack.RunInstaller("uninstall");

        Assert.True(rc == 0, output);
        Assert.Contains("Error unregistering instance: Api authentication failed.", output);
        // The unregistration file may not exist yet, so a missing file counts as empty text.
        Assert.DoesNotContain(instance, File.Exists(Path.Combine(_Stack.Data, "unregistered.jsonl")) ? File.ReadAllText(Path.Combine(_Stack.Data, "unregistered.jsonl")) : "");
        Assert.False(File.Exists($"/lib/systemd/system/{Unit}.service"));
        Assert.False(Directory.Exists(EdgeFolder));
        Assert.False(Directory.Exists(_Stack.Locations.STORAGE_APP_FOLDER));
    }

    /// <summary>
    /// Passes every call to the real client, with one exception. GetLatestVersionV1_1 replaces
    /// SHA256Hash with 64 zeros, a hex SHA-256 of the right length that differs from the hash of
    /// the package sent. A null answer, meaning no release, is returned unchanged.
    /// </summary>
    private sealed class OtherHashClient(IUpdateApiClient inner) : IUpdateApiClient
    {
        public async Task<GetLatestVersionDetailsResponse> GetLatestVersionV1_1(Guid dcaInstanceID, string BuildRID, ProductType_Values productType_Value, int major, int minor, int build, int revision, PELDARIX.OEM.OEMEnum oemID, CancellationToken ct)
        {
            GetLatestVersionDetailsResponse r = await inner.GetLatestVersionV1_1(dcaInstanceID, BuildRID, productType_Value, major, minor, build, revision, oemID, ct);
            if (r != null) r.SHA256Hash = new string('0', 64);
            return r!;
        }
        public Task<HttpContent> Download(Guid dcaGuid, Guid downloadGuid, CancellationToken ct) => inner.Download(dcaGuid, downloadGuid, ct);
        public Task<WELTERIX.Tools.ReleaseInfo.Definition.ReleaseInfoModel> GetReleaseInfo() => inner.GetReleaseInfo();
        public Task<GetClientLatestVersionsResponse> GetClientLatestVersions(Guid dcaInstanceID, string BuildRID, PELDARIX.OEM.OEMEnum oemID, CancellationToken ct) => inner.GetClientLatestVersions(dcaInstanceID, BuildRID, oemID, ct);
        public Task<GetAllLatestVersionsResponse> GetAllLatestVersions(PELDARIX.OEM.OEMEnum oemID, CancellationToken ct) => inner.GetAllLatestVersions(oemID, ct);
    }
}
