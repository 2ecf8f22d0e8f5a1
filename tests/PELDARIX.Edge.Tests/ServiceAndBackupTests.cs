/*
 * Runs the service manager, backup and install-storage code against the shared StubStack fixture.
 * The classes under test reach the fixture's stub systemctl and storage folders through PATH and
 * IInstallLocations. xUnit builds this class once per test, so the constructor's Reset gives each
 * test empty storage and a fresh install.json. The fixture and its server, by contrast, live for
 * the whole class.
 */
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json;
using PELDARIX.Common.Enums;
using PELDARIX.Edge.Install.Definitions.Configuration;
using PELDARIX.Edge.Install.Tools;
using PELDARIX.Edge.ServiceManager;
using PELDARIX.Edge.ServiceManager.Definitions.Enum;
using PELDARIX.Edge.Update.Tools;
using WELTERIX.Tools.CmdExec.DebianLinux;
using WELTERIX.Tools.CmdExec.Definition;
using WELTERIX.Tools.Serialization;
using Xunit;

namespace PELDARIX.Edge.Tests;

/// <summary>
/// Service state through the systemctl stand-in, and backup, restore and the update lock in the
/// install storage.
/// </summary>
public class ServiceAndBackupTests : IClassFixture<StubStack>
{
    /// <summary>
    /// Shared by every test of this class and disposed once after the last one.
    /// </summary>
    private readonly StubStack _Stack;

    public ServiceAndBackupTests(StubStack stack)
    {
        _Stack = stack;
        _Stack.Reset();
    }

    [Fact]
    public async Task LinuxServiceManager_StartsStopsAndReadsTheUnit()
    {
        // A fresh unit name per run keeps units left by earlier runs from changing the results.
        string unit = "edge-test-" + Guid.NewGuid().ToString("N")[..8];
        var manager = new LinuxServiceManager(NullLogger<LinuxServiceManager>.Instance, new CmdExecuteDebianLinux(NullLogger<CmdExecuteDebianLinux>.Instance));
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(30));
        // Before its unit file exists the unit reads as NOT_FOUND and starting it fails; the
        // shorter token bounds how long that failure may take.
        Assert.Equal(ServiceStatus_Values.NOT_FOUND, await manager.GetStatus(unit, timeout.Token));
        using (var failing = new CancellationTokenSource(TimeSpan.FromSeconds(15)))
        {
            await Assert.ThrowsAsync<InvalidOperationException>(() => manager.Start(unit, failing.Token));
        }
        // Writing the unit file is what makes the stub systemctl know the unit.
        File.WriteAllText($"/lib/systemd/system/{unit}.service", "[Unit]\nDescription=test\n");
        try
        {
            // Start and Stop return the state seen before acting: STOPPED before the first start,
            // RUNNING before the stop, and STOPPED when stopping a unit that is already stopped.
            Assert.Equal(ServiceStatus_Values.STOPPED, await manager.Start(unit, timeout.Token));
            Assert.Equal(ServiceStatus_Values.RUNNING, await manager.GetStatus(unit, timeout.Token));
            // A new unit reads as Disabled; enabling it through systemctl directly shows that
            // IsDisabled reads the live state.
            Assert.Equal(ServiceStartupStatus_Values.Disabled, await manager.IsDisabled(unit, timeout.Token));
            _Stack.Systemctl("enable", unit + ".service");
            Assert.Equal(ServiceStartupStatus_Values.Enabled, await manager.IsDisabled(unit, timeout.Token));
            Assert.Equal(ServiceStatus_Values.RUNNING, await manager.Stop(unit, timeout.Token));
            Assert.Equal(ServiceStatus_Values.STOPPED, await manager.GetStatus(unit, timeout.Token));
            Assert.Equal(ServiceStatus_Values.STOPPED, await manager.Stop(unit, timeout.Token));
        }
        finally
        {
            File.Delete($"/lib/systemd/system/{unit}.service");
        }
        // Status answers running twice and then failed. Stop still returns RUNNING, the prior
        // state, and the 10-second token makes the test fail if Stop keeps waiting on a failed
        // unit.
        var endsFailed = new LinuxServiceManager(NullLogger<LinuxServiceManager>.Instance, new ScriptedStatus("active (running)", "active (running)", "failed (Result: exit-code)"));
        using var stopping = new CancellationTokenSource(TimeSpan.FromSeconds(10));
        Assert.Equal(ServiceStatus_Values.RUNNING, await endsFailed.Stop(unit, stopping.Token));
    }

    /// <summary>
    /// Answers systemctl status with the given Active states in turn, the last one from then on.
    /// </summary>
    private sealed class ScriptedStatus(params string[] states) : ICmdExecute
    {
        /// <summary>
        /// The last state is only peeked, never dequeued, so it repeats for every later status
        /// call.
        /// </summary>
        private readonly Queue<string> _States = new(states);

        /// <summary>
        /// Every command other than systemctl status gets empty output and exit code 0.
        /// </summary>
        public Task<ProcessReturn> ExecuteCmd(string cmd) => Task.FromResult(new ProcessReturn(!cmd.StartsWith("systemctl status") ? ""
            : $"     Active: {(_States.Count > 1 ? _States.Dequeue() : _States.Peek())} since Sun 2026-12-13 10:00:00 UTC; 0s ago\n", "", 0));
    }

    [Fact]
    public async Task Backup_IsRestoredOverTheInstalledFolder()
    {
        // A unique folder under the fixture's work folder holds the installed files, with one
        // nested file to show that subfolders survive.
        string folder = Path.Combine(_Stack.Work, "Edge-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "sub"));
        File.WriteAllText(Path.Combine(folder, "Edge"), "v1");
        File.WriteAllText(Path.Combine(folder, "sub", "settings.json"), "{}");
        var config = new InstallConfigWrapper();
        config.InstallConfig.Installs.Add(new InstallDetail { Product = ProductType_Values.Edge, Folder = folder, ServiceExe = "Edge" });
        // Backup finds the product folder through install.json, so the Edge entry must be written
        // before Backup runs.
        File.WriteAllText(_Stack.InstallFile, JsonConvert.SerializeObject(config));
        var installInfo = new InstallInfoService3(_Stack.Locations, new JsonSerializerNewtonsoft());
        // The fixed clock supplies the time in the backup file name checked below.
        var backup = new FileBackupService(NullLogger<FileBackupService>.Instance, new AssemblyVersionService(), installInfo, _Stack.Locations, new FixedClock(new DateTime(2026, 3, 4, 5, 6, 7)));

        var file = await backup.Backup(ProductType_Values.Edge);
        // Changing one file and adding another after the backup shows what Restore undoes.
        File.WriteAllText(Path.Combine(folder, "Edge"), "v2");
        File.WriteAllText(Path.Combine(folder, "new-file"), "x");
        await backup.Restore(file, ProductType_Values.Edge, CancellationToken.None);

        // The name starts under the product's backup folder with the version string and the clock
        // time.
        Assert.StartsWith(Path.Combine(_Stack.Locations.STORAGE_BACKUP_FOLDER, "Edge", "v0.0.0.0__2026-03-04_05-06-07__"), file.Value);
        Assert.Equal("v1", File.ReadAllText(Path.Combine(folder, "Edge")));
        Assert.True(File.Exists(Path.Combine(folder, "sub", "settings.json")));
        // The added file is gone, so Restore replaces the folder contents rather than merging into
        // them.
        Assert.False(File.Exists(Path.Combine(folder, "new-file")));
        // EdgeWriter has no install entry, and backing it up is expected to throw.
        await Assert.ThrowsAsync<Exception>(() => backup.Backup(ProductType_Values.EdgeWriter));
    }

    [Fact]
    public async Task InstallFile_IsReadAgainAfterAFailedRead()
    {
        var at = new DateTime(2026, 5, 6, 7, 8, 9, DateTimeKind.Utc);
        var installInfo = new InstallInfoService3(_Stack.Locations, new JsonSerializerNewtonsoft());
        // Right after Reset, install.json lists no installs.
        Assert.Empty(await installInfo.GetAllInstalled());
        File.WriteAllText(_Stack.InstallFile, "{ \"InstallConfig\": ");
        // The truncated JSON and the valid one below get the same write time, so only a service
        // that reads again after a failed read picks up the corrected file.
        File.SetLastWriteTimeUtc(_Stack.InstallFile, at);
        await Assert.ThrowsAnyAsync<Exception>(() => installInfo.GetAllInstalled());

        var config = new InstallConfigWrapper();
        config.InstallConfig.Installs.Add(new InstallDetail { Product = ProductType_Values.Edge, Folder = _Stack.Work, ServiceExe = "Edge" });
        File.WriteAllText(_Stack.InstallFile, JsonConvert.SerializeObject(config));
        File.SetLastWriteTimeUtc(_Stack.InstallFile, at);
        Assert.Equal(ProductType_Values.Edge, (await installInfo.GetAllInstalled()).Single().Product);
    }

    [Fact]
    public async Task UpdateLock_IsHeldUntilReleased()
    {
        Directory.CreateDirectory(_Stack.Locations.STORAGE_UPDATE_FOLDER);
        // Two instances over the same storage; the second Lock throws IOException while the first
        // holds the lock, and succeeds once it is released.
        using var first = new UpdateLock(NullLogger<UpdateLock>.Instance, _Stack.Locations);
        using var second = new UpdateLock(NullLogger<UpdateLock>.Instance, _Stack.Locations);

        await first.Lock();
        await Assert.ThrowsAsync<IOException>(() => second.Lock());
        await first.ReleaseLock();
        await second.Lock();
    }

}
