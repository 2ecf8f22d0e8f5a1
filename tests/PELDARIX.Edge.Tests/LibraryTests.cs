/*
 * Exercises library pieces that run in-process without the stub server. Each test builds its own
 * objects, drives them and checks the results. The only state the tests share is the process
 * environment, which the opener test changes and then restores. The expectations pin behaviour
 * that callers rely on: status formatting and batching, schedule stepping, lock exclusivity,
 * case-insensitive host caching, identifier cleaning and OID ordering.
 */
using System.Net;
using Microsoft.Extensions.Logging.Abstractions;
using PELDARIX.Common;
using PELDARIX.Edge.Status.Definition;
using WELTERIX.Hostname;
using WELTERIX.Hostname.Definition;
using WELTERIX.Snmp.Definition;
using WELTERIX.Tools.CmdExec.DebianLinux;
using WELTERIX.Tools.Lock;
using WELTERIX.Tools.TriggerSchedule;
using Xunit;

namespace PELDARIX.Edge.Tests;

/// <summary>
/// The library parts that need no server: status batching, trigger schedules, locks, host names,
/// identifiers and OIDs.
/// </summary>
public class LibraryTests
{

    [Fact]
    public void StatusBatch_IsTakenWhole_AndAFreshOneBegins()
    {
        // The fixed clock stamps every status, so each stamp can be compared with this exact
        // value.
        var at = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc);
        var proxy = new StatusBatcherProxy();
        var logger = new StatusLogger(proxy, new FixedClock(at));

        // With no arguments the text is kept as given, so the placeholder survives; with arguments
        // it is formatted, giving "found 3 of 4".
        logger.LogStatus("plain {0}");
        logger.LogStatus("found {0} of {1}", 3, 4);
        // A format index beyond the arguments throws, and the batch contents checked below show
        // that the failed status was not added.
        Assert.Throws<FormatException>(() => logger.LogStatus("broken {1}", 1));
        // TakeBatch hands over the whole batch, and the status logged after it goes into a fresh
        // one, which is why TotalStatuses counts 1, not 3.
        var batch = proxy.TakeBatch();
        logger.LogStatus("next");

        Assert.Equal(new[] { "plain {0}", "found 3 of 4" }, batch.ToStatuses().Select(s => s.Message));
        Assert.All(batch.ToStatuses(), s => Assert.Equal(at, s.DateTime));
        Assert.Equal(1, proxy.TotalStatuses);
        Assert.Equal("next", proxy.TakeBatch().ToStatuses().Single().Message);
        // After the second take nothing is pending.
        Assert.False(proxy.AnyBatch());
    }

    [Fact]
    public void TriggerSchedule_StepsUntilTheWindowAllows()
    {
        // The window is 9 to 17, stepped hourly. From Friday 16:30 the next step, 17:30, is
        // outside, so stepping goes on until 9:30 the next day. From 14:30 the step 15:30 is
        // already inside.
        var hours = new TriggerScheduleDefault(new PeriodHours(9, 17), TimeSpan.FromHours(1));
        // Both conditions must hold: stepping 30 minutes from Friday 16:30, the first instant that
        // is a Monday inside 9 to 10 is Monday 9:00.
        var mondays = new TriggerScheduleDefault(new PeriodAnd(new PeriodWeekDays(DayOfWeek.Monday), new PeriodHours(9, 10)), TimeSpan.FromMinutes(30));
        var friday = new DateTime(2026, 12, 11, 16, 30, 0);

        Assert.Equal(new DateTime(2026, 12, 12, 9, 30, 0), hours.NextJob(friday));
        Assert.Equal(new DateTime(2026, 12, 11, 15, 30, 0), hours.NextJob(friday.AddHours(-2)));
        Assert.Equal(new DateTime(2026, 12, 14, 9, 0, 0), mondays.NextJob(friday));
        Assert.Equal(friday.AddMinutes(5), new TriggerScheduleDefault(new PeriodAlways(), TimeSpan.FromMinutes(5)).NextJob(friday));
        // A period that never allows, including a weekday filter with no days, yields
        // DateTime.MaxValue instead of a time, as does a one-shot schedule.
        Assert.Equal(DateTime.MaxValue, new TriggerScheduleDefault(new PeriodNever(), TimeSpan.FromMinutes(5)).NextJob(friday));
        Assert.Equal(DateTime.MaxValue, new TriggerScheduleDefault(new PeriodWeekDays(), TimeSpan.FromDays(1)).NextJob(friday));
        Assert.Equal(DateTime.MaxValue, new TriggerScheduleOnce().NextJob(friday));
        // Schedules with the same period and step compare equal as values.
        Assert.Equal(new TriggerScheduleDefault(new PeriodAlways(), TimeSpan.FromMinutes(5)), new TriggerScheduleDefault(new PeriodAlways(), TimeSpan.FromMinutes(5)));
    }

    /// <summary>
    /// Records the most callers ever inside Enter at once; the sleep holds the lock long enough for
    /// parallel callers to overlap if the lock did not exclude them.
    /// </summary>
    private sealed class Counter : LockerClass
    {
        private int _Inside, _Most;
        public int Most => LockQuery(() => _Most);
        public void Enter() => LockCommand(() => { _Most = Math.Max(_Most, ++_Inside); Thread.Sleep(5); _Inside--; });
    }

    [Fact]
    public async Task Locks_RunOneAtATime_AndAFailureFreesTheLock()
    {
        var locker = new Locker();
        int inside = 0, most = 0;
        // Eight async commands each raise the in-flight count, wait 5 ms and lower it again; a
        // peak above 1 would mean two of them ran together.
        await Task.WhenAll(Enumerable.Range(0, 8).Select(_ => locker.LockCommand(async ct =>
        {
            most = Math.Max(most, Interlocked.Increment(ref inside));
            await Task.Delay(5, ct);
            Interlocked.Decrement(ref inside);
        }, CancellationToken.None)));
        // The exception reaches the caller, and the LockQuery below still returning 42 shows that
        // the failed command released the lock.
        await Assert.ThrowsAsync<InvalidOperationException>(() => locker.LockCommand(() => throw new InvalidOperationException(), CancellationToken.None));
        var counter = new Counter();
        Parallel.For(0, 8, _ => counter.Enter());
        var asyncLocker = new AsyncLockerClass();

        Assert.Equal(1, most);
        Assert.Equal(42, locker.LockQuery(() => 42));
        Assert.Equal(1, counter.Most);
        Assert.Equal(7, await asyncLocker.LockQuery(ct => Task.FromResult(7), CancellationToken.None));
        await asyncLocker.DisposeAsync();
    }

    [Fact]
    public void HostNames_AreCachedIgnoringCase_AndClearedWithAReason()
    {
        var cache = new HostNameResolved();
        // The host is stored with mixed case and port 9100, while the lookup below uses other
        // casing and port 80, so entries are keyed by host name alone, ignoring case.
        var printer = new DnsEndPoint("Printer.Local", 9100);
        var ip = IPAddress.Parse("10.1.2.3");

        cache.SetResolved(printer, ip);
        cache.SetResolved(new DnsEndPoint("other.local", 80), ip);
        Assert.Equal(ip, cache.ResolvedTo(new DnsEndPoint("printer.LOCAL", 80)));
        // Reverse lookup returns the lower-cased names of every host that points at the address.
        Assert.Equal(new[] { "other.local", "printer.local" }, cache.ReverseLookup(ip).OrderBy(h => h));
        Assert.Equal(ip, Assert.IsType<ResolveToResult.Ok>(cache.LastResolvedTo(printer)).Address);

        // Clearing removes both directions and records the reason, so LastResolvedTo then reports
        // Fail rather than null; a host that was never set gives null.
        cache.ClearResolved(printer, ClearResolvedReason.SocketError);
        Assert.Null(cache.ResolvedTo(printer));
        Assert.Equal(ClearResolvedReason.SocketError, Assert.IsType<ResolveToResult.Fail>(cache.LastResolvedTo(printer)).ClearResolvedReason);
        Assert.Equal(new[] { "other.local" }, cache.ReverseLookup(ip));
        Assert.Null(cache.LastResolvedTo(new DnsEndPoint("never.local", 80)));

        var moved = IPAddress.Parse("10.1.2.4");
        // Re-pointing a host drops it from the old address's reverse list.
        cache.SetResolved(new DnsEndPoint("other.local", 80), moved);
        Assert.Empty(cache.ReverseLookup(ip));
        Assert.Equal(new[] { "other.local" }, cache.ReverseLookup(moved));

        // Many threads set and clear 64 hosts. Each iteration clears after it sets, so the last
        // action on any host is a clear and only other.local may remain, which checks that both
        // maps stay in step.
        Parallel.For(0, 20000, i =>
        {
            var host = new DnsEndPoint("host" + (i % 64) + ".local", 80);
            cache.SetResolved(host, moved);
            cache.ReverseLookup(moved);
            cache.ClearResolved(host, ClearResolvedReason.SocketError);
        });
        Assert.Equal(new[] { "other.local" }, cache.ReverseLookup(moved));

        // The picker takes the first address and returns null for an empty list.
        Assert.Equal(ip, new IPAddressPickerFirst().Pick(new[] { ip, IPAddress.Loopback }));
        Assert.Null(new IPAddressPickerFirst().Pick(Array.Empty<IPAddress>()));
    }

    [Fact]
    public void LocalProcess_HandsAPathWithASpaceToTheOpenerWhole()
    {
        string dir = Directory.CreateTempSubdirectory("opener-").FullName;
        string opener = Path.Combine(dir, "xdg-open"), args = Path.Combine(dir, "args");
        // The fake opener writes each argument on its own line to a .part file and then renames
        // it, so the file the test waits for only ever appears complete.
        File.WriteAllText(opener, $"#!/bin/sh\nprintf '%s\\n' \"$@\" > {args}.part && mv {args}.part {args}\n");
        File.SetUnixFileMode(opener, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        string path = Environment.GetEnvironmentVariable("PATH")!;
        // Prepending the temp folder makes this xdg-open the one found first; the finally block
        // restores PATH and removes the folder.
        Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
        try
        {
            new LocalProcessLinux(NullLogger<LocalProcessLinux>.Instance).OpenFile("/tmp/my report.pdf");
            // Waits up to ten seconds for the file rather than assuming the opener had finished
            // when OpenFile returned.
            SpinWait.SpinUntil(() => File.Exists(args), TimeSpan.FromSeconds(10));
            // A single line means the path arrived as one argument, space included.
            Assert.Equal("/tmp/my report.pdf\n", File.ReadAllText(args));
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void Identifiers_CleanAndCheckTheirValues()
    {
        // Leading spaces and trailing NUL characters are stripped before the value is checked.
        Assert.Equal("AB-12345", Assert.IsType<DeviceSerial.Valid>(DeviceSerial.Create(" AB-12345\0\0")).Value);
        Assert.IsType<DeviceSerial.NotSpecified>(DeviceSerial.Create(null));
        Assert.IsType<DeviceSerial.Invalid>(DeviceSerial.Create("   "));
        // An inner space, an all-blank value, 101 characters and the digits left after stripping a
        // NUL are all expected to be Invalid; only null counts as NotSpecified.
        Assert.IsType<DeviceSerial.Invalid>(DeviceSerial.Create("AB 12345"));
        Assert.IsType<DeviceSerial.Invalid>(DeviceSerial.Create("1234\0"));
        Assert.IsType<DeviceSerial.Invalid>(DeviceSerial.Create(new string('A', 101)));

        // A blank MAC is NotSpecified. ValidateMac returns the colon form unchanged, and null for
        // the all-FF address, for the 00:50:56 prefix and for a value without colons.
        Assert.IsType<DeviceMacAddress.NotSpecified>(DeviceMacAddress.Create(" "));
        Assert.Equal("00:1A:2B:3C:4D:5E", DeviceMacAddress.ValidateMac("00:1A:2B:3C:4D:5E"));
        Assert.Null(DeviceMacAddress.ValidateMac("FF:FF:FF:FF:FF:FF"));
        Assert.Null(DeviceMacAddress.ValidateMac("00:50:56:01:02:03"));
        Assert.Null(DeviceMacAddress.ValidateMac("001A2B3C4D5E"));

        // For a time 1 min 30.9 s past midnight the value is 90, so the fraction is dropped; Prev
        // is one less, and Add(30) reaches 0:02:00.
        var t = new TimeID(new DateTime(2000, 1, 1, 0, 1, 30, 900));
        Assert.Equal(90, (int)t.Value);
        Assert.Equal(89, (int)t.Prev.Value);
        Assert.Equal(new DateTime(2000, 1, 1, 0, 2, 0), t.Add(30).AsDateTime);
        // Identifiers built from EMPTY parts equal the EMPTY constant.
        Assert.Equal(DcaIdentifiers.EMPTY, new DcaIdentifiers(DcaInstanceID.EMPTY, AccountID.EMPTY, DatabaseID.EMPTY));
    }

    [Fact]
    public void Oids_ParseOrderAndCarryHexValues()
    {
        // The comparer orders numerically, component by component, with a prefix before its
        // extensions, so the empty OID sorts first and 1.4 last.
        var sorted = new[] { "1.3.6.1.2", "1.3", "1.4", "1.3.6", "" }.Select(Oid.Create).OrderBy(o => o, new OidComparer()).Select(o => o.ToDottedString());

        Assert.Equal(new[] { "", "1.3", "1.3.6", "1.3.6.1.2", "1.4" }, sorted);
        // The order is numeric, not textual: 6 comes before 10.
        Assert.True(Oid.Create("1.3.6") < Oid.Create("1.3.10"));
        Assert.Equal(Oid.Create("1.3.6.1"), Oid.Create(new uint[] { 1, 3, 6, 1 }));
        // Parse4 reads an empty component as 0 and ignores a trailing dot, whereas Create rejects
        // the empty component.
        Assert.Equal(new uint[] { 1, 0, 2 }, Oid.Parse4("1..2."));
        Assert.Throws<FormatException>(() => Oid.Create("1..2"));

        // Hex input may be lower case and output is upper case; an odd number of digits throws.
        Assert.Equal("0A1F7F", OidValue.CreateFromHex("0a1f7f").ToHexString());
        Assert.Equal(OidValue.Create(new byte[] { 0x05, 0x00 }), OidValue.Null);
        Assert.ThrowsAny<Exception>(() => OidValue.CreateFromHex("0A1"));
        // An empty byte array is out of range, while Null equals the two bytes 05 00.
        Assert.Throws<ArgumentOutOfRangeException>(() => OidValue.Create(Array.Empty<byte>()));
    }
}
