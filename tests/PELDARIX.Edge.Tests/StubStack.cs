/*
 * Brings up the environment a test class shares. The constructor picks a free loopback port,
 * starts the stub server as a child process with its settings on the command line, logs its output
 * and waits until it accepts connections. Reset rewrites install.json so every endpoint names that
 * server, and AddPackage places zips where the server reads them. RunInstaller and Systemctl run
 * the installer and the stub systemctl. PATH and SYSTEMCTL_STATE_DIR are set process-wide, so
 * every test in the process sees the stub tools.
 */
using System.Diagnostics;
using System.IO.Compression;
using System.Net.Sockets;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using PELDARIX.Common.Enums;
using PELDARIX.Edge.Install.Definitions.Configuration;
using PELDARIX.Edge.Installer.Location.Definitions;
using WELTERIX.Tools.BuildRuntimeID;
using WELTERIX.Tools.TimeProvider;

namespace PELDARIX.Edge.Tests;

/// <summary>
/// Starts the stand-in server from stubs/Server on a free loopback port with its own package and
/// data folders, puts stubs/bin first on PATH and points install.json's endpoints at the server.
/// </summary>
public sealed class StubStack : IDisposable
{
    /// <summary>
    /// Passed to the server at start and written into install.json by Reset, so both sides agree on
    /// them.
    /// </summary>
    public const string InstallKey = "test-install-key";
    public const int AccountID = 4711;
    public const int DatabaseID = 42;

    public static readonly string Root = FindRoot();
    /// <summary>
    /// Per-instance temp folder holding the packages, the server data, the stub systemctl state and
    /// the server log.
    /// </summary>
    public readonly string Work = Directory.CreateTempSubdirectory("edge-tests-").FullName;
    public string Packages => Path.Combine(Work, "packages");
    public string Data => Path.Combine(Work, "data");
    public string SystemctlState => Path.Combine(Work, "systemctl");
    public readonly string Url;
    /// <summary>
    /// Storage paths for the running platform; Reset and several tests write directly into them.
    /// </summary>
    public readonly IInstallLocations Locations = InstallLocationsHelper.GetInstallLocations(BuildInfoHelper.GetRID());
    private readonly Process _Server;

    public StubStack()
    {
        Directory.CreateDirectory(Packages);
        // The stubs go first on PATH so their systemctl is found before the system one, and the
        // stubs get their state folder through the environment.
        Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
        Environment.SetEnvironmentVariable("SYSTEMCTL_STATE_DIR", SystemctlState);

        // Binding port 0 lets the OS choose a free port; the listener is stopped at once so the
        // server can bind that same port.
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        Url = $"http://127.0.0.1:{((System.Net.IPEndPoint)listener.LocalEndpoint).Port}";
        listener.Stop();

        // The most recently written net10.0 build folder of the server wins, whichever
        // configuration built it.
        string serverDir = Directory.GetDirectories(Path.Combine(Root, "stubs", "Server", "bin"), "net10.0", SearchOption.AllDirectories)
            .OrderByDescending(Directory.GetLastWriteTimeUtc).First();
        var start = new ProcessStartInfo("dotnet") { WorkingDirectory = serverDir, RedirectStandardOutput = true, RedirectStandardError = true };
        // ArgumentList passes each item as one argument, so paths need no quoting.
        foreach (string a in new[] { "PELDARIX.Edge.StubServer.dll", "--urls", Url, "--StubServer:InstallKey=" + InstallKey,
            $"--StubServer:AccountID={AccountID}", $"--StubServer:DatabaseID={DatabaseID}", "--StubServer:ReleaseVersion=2.1.0.7",
            "--StubServer:PackageFolder=" + Packages, "--StubServer:DataFolder=" + Data })
        {
            start.ArgumentList.Add(a);
        }
        _Server = Process.Start(start)!;
        var log = new StreamWriter(Path.Combine(Work, "server.log")) { AutoFlush = true };
        // Output and error events can arrive on different threads, so writes to the shared log are
        // locked.
        _Server.OutputDataReceived += (s, e) => { lock (log) log.WriteLine(e.Data); };
        _Server.ErrorDataReceived += (s, e) => { lock (log) log.WriteLine(e.Data); };
        _Server.BeginOutputReadLine();
        _Server.BeginErrorReadLine();
        // Polls up to 100 times at 100 ms, about ten seconds, and returns as soon as a connection
        // succeeds.
        for (int i = 0; i < 100; i++)
        {
            try { using var c = new TcpClient("127.0.0.1", new Uri(Url).Port); return; }
            catch (SocketException) { Thread.Sleep(100); }
        }
        throw new InvalidOperationException("The stand-in server did not start.");
    }

    private static string FindRoot()
    {
        // Walks up from the test binaries until it reaches the folder holding the solution file.
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "PELDARIX.Edge.sln"))) dir = dir.Parent!;
        return dir.FullName;
    }

    public string InstallFile => Locations.STORAGE_INSTALL_FILE;

    public InstallConfig ReadInstallFile() => JsonConvert.DeserializeObject<InstallConfigWrapper>(File.ReadAllText(InstallFile))!.InstallConfig;

    /// <summary>
    /// Starts from no storage and an install.json whose endpoints all name the stand-in server.
    /// </summary>
    public void Reset(string installKey = InstallKey)
    {
        // Removing the whole app folder drops state left by the previous test before install.json
        // is written again.
        if (Directory.Exists(Locations.STORAGE_APP_FOLDER)) Directory.Delete(Locations.STORAGE_APP_FOLDER, true);
        Directory.CreateDirectory(Path.GetDirectoryName(InstallFile)!);
        var config = new InstallConfigWrapper();
        config.InstallConfig.ApiClient.SignIn.InstallKey = installKey;
        var e = config.InstallConfig.ApiEndpoint;
        // All six endpoints point at the stub server.
        e.LoginBaseAddress = e.BaseAddress = e.UpdateBaseAddress = e.LoggerBaseAddress = e.StatusBaseAddress = e.StayAliveBaseAddress = Url;
        File.WriteAllText(InstallFile, JsonConvert.SerializeObject(config));
    }

    /// <summary>
    /// A package of one product: a zip holding its executable, named as the server looks for it.
    /// </summary>
    public void AddPackage(ProductType_Values product, string exeName, string content = "#!/bin/sh\n")
    {
        // One zip per product, named after the product value, replacing any earlier one.
        string file = Path.Combine(Packages, product + ".zip");
        File.Delete(file);
        using ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create);
        // Declared after the archive, the writer is disposed first, so the entry is flushed before
        // the archive closes.
        using var w = new StreamWriter(zip.CreateEntry(exeName).Open());
        w.Write(content);
    }

    public static (int ExitCode, string Output) RunInstaller(params string[] args)
    {
        // Console.Out is process-wide; it is captured for the installer run and restored in the
        // finally block even if Main throws.
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            // Main is waited on synchronously, so callers get the exit code and the captured text
            // in one call.
            int rc = PELDARIX.Edge.Installer.Program.Main(args).GetAwaiter().GetResult();
            return (rc, output.ToString());
        }
        finally
        {
            Console.SetOut(console);
        }
    }

    public string Systemctl(params string[] args)
    {
        // Runs whichever systemctl comes first on PATH, which is the stub once the constructor has
        // run.
        var start = new ProcessStartInfo("systemctl") { RedirectStandardOutput = true, RedirectStandardError = true };
        foreach (string a in args) start.ArgumentList.Add(a);
        using Process p = Process.Start(start)!;
        // Returns standard output followed by standard error.
        string text = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
        p.WaitForExit();
        return text;
    }

    /// <summary>
    /// Takes away every unit file a test left behind, with the stand-in service manager's state.
    /// </summary>
    public static void RemoveUnits(string serviceNamePrefix)
    {
        foreach (string dir in new[] { "/etc/systemd/system", "/lib/systemd/system" })
        {
            // Deletes every unit file whose name starts with the prefix, in both unit folders.
            foreach (string f in Directory.GetFiles(dir, serviceNamePrefix + "*.service")) File.Delete(f);
        }
    }

    public void Dispose()
    {
        // Kill(true) ends the whole process tree; an InvalidOperationException from Kill is
        // ignored so that cleanup carries on.
        try { _Server.Kill(true); } catch (InvalidOperationException) { }
        _Server.Dispose();
        // Setting KEEP_TEST_WORK keeps the work folder, server.log included, for inspection.
        if (Environment.GetEnvironmentVariable("KEEP_TEST_WORK") == null) Directory.Delete(Work, true);
    }
}

/// <summary>
/// A clock that stands where a test sets it.
/// </summary>
public sealed class FixedClock(DateTime now) : ITimeProvider
{
    /// <summary>
    /// Settable, so a test can move time after building the services that read it.
    /// </summary>
    public DateTime Now { get; set; } = now;
}
