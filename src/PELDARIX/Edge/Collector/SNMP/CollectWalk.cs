/*
 * Walks a list of SNMP OIDs against one endpoint and sorts each walk result into ok, timeout or
 * fail buckets. It then re-walks the timed-out OIDs until none remain or the retry budget runs
 * out. CollectWalks drives the sequence: LogJob announces the OIDs, CollectJob walks them, Retry
 * updates the same working data in place, and LogWork reports the final state. The result is Ok
 * only when no timeouts or fails are left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WELTERIX.Snmp.ObjectValue;
using WELTERIX.Snmp.Definition;
using WELTERIX.Snmp.ObjectIdentifier;
using static WELTERIX.Snmp.Definition.WalkResult;
using Timeout = WELTERIX.Snmp.Definition.WalkResult.Timeout;
using WELTERIX.Snmp.Enums;

namespace PELDARIX.Edge.Collector.SNMP;

/// <summary>
/// Inputs for one collection run; delayBetweenRetry receives the current retry number, from 1 up to
/// maxRetry, and returns the pause before the next attempt.
/// </summary>
public record CollectWalkParam(
    System.Net.IPEndPoint EndPoint
  , WELTERIX.Snmp.Definition.SnmpContext SnmpContext
  , WELTERIX.Snmp.Definition.ISnmpSendToOptions SendToOptionsWalk
  , Func<int, TimeSpan> delayBetweenRetry
  , int maxRetry
);

/// <summary>
/// Holds per-OID outcomes, where each OID sits in one of the three dictionaries; Retry moves OIDs
/// from timeouts to oks in place.
/// </summary>
public class CollectWalkWorkingData {
  public Dictionary<WELTERIX.Snmp.Definition.Oid, WELTERIX.Snmp.Definition.WalkResult.Ok> oks { get; } = new();
  public Dictionary<WELTERIX.Snmp.Definition.Oid, WELTERIX.Snmp.Definition.WalkResult.Timeout> timeouts { get; } = new();
  public Dictionary<WELTERIX.Snmp.Definition.Oid, WELTERIX.Snmp.Definition.WalkResult.Fail> fails { get; } = new();

  /// <summary>
  /// True when there is any ok, or a timeout carrying a message whose Index is above 1. Plain
  /// timeouts, message timeouts with Index 1 or below, and fails count as no reply.
  /// </summary>
  public bool AnyReply() {
    if (oks.Any())
      return true;
    if (timeouts.Values.OfType<Timeout.WithMessage>().Any(
      p => p.Index > 1)
    )
      return true;
    return false;
  }
}
public class SnmpEndpointService_CollectWalk
  :
  ISnmpEndpointService_CollectWalk
{

  private readonly ISnmpClient_Level2_Read _SnmpClient;
  private readonly WELTERIX.Tools.TimeProvider.ITimeProvider _TimeProvider;
  private readonly ISnmpEndpointServiceLogger _Logger;
  private readonly PELDARIX.Edge.EventNotification.Definition.IEventNotificationQueueWriter _EventNotificationQueueWriter;


  public SnmpEndpointService_CollectWalk(
      ISnmpClient_Level2_Read snmpClient,
      WELTERIX.Tools.TimeProvider.ITimeProvider timeProvider,
      ISnmpEndpointServiceLogger logger,
      PELDARIX.Edge.EventNotification.Definition.IEventNotificationQueueWriter eventNotificationQueueWriter
  ) {
    _SnmpClient = snmpClient;
    _TimeProvider = timeProvider;
    _Logger = logger;
    _EventNotificationQueueWriter = eventNotificationQueueWriter;
  }

  /// <summary>
  /// Queues a device notification stamped with the time provider's current time; nothing is written
  /// to the logger here.
  /// </summary>
  private Task Message(System.Net.EndPoint endPoint, FormattableString message, CancellationToken ct)
    => _EventNotificationQueueWriter.Enqueue(
        new PELDARIX.Edge.EventNotification.Definition.DeviceMessageEventNotification(
          _TimeProvider.Now,
          endPoint,
          message.ToString()
        ),
        ct
    );

  private async Task EventNotificationAndLog(System.Net.IPEndPoint endPoint, FormattableString msg, CancellationToken ct) {
    _Logger.LogInformation(msg.ToString());
    await Message(endPoint, msg, ct);
  }

  /// <summary>
  /// Numbers OIDs from 1 in enumeration order; oids is enumerated again by CollectJob, so it must
  /// yield the same sequence both times.
  /// </summary>
  private async Task LogJob(CollectWalkParam param, IEnumerable<Oid> oids, CancellationToken ct) {
    var n = 0;
    foreach (var oid in oids) {
      n++;
      await Message(
          param.EndPoint,
          $"Collect Walk [{n}] Oid:{oid.ToDottedString()}",
          ct
      );
    }
  }
  private async Task LogWork(
      CollectWalkParam param
    , CollectWalkWorkingData work
    , CancellationToken ct
  ) {
    // Each ok produces one line with its response time, then one line per returned tag, numbered
    // from 1.
    foreach (var (oid, ok) in work.oks) {
        await Message(
            param.EndPoint
          , $"Collect Walk Ok: Address:{param.EndPoint.Address} Oid:{oid.ToDottedString()} responseTime:{ok.Response.ResponseTime.TotalMilliseconds} ms",
            ct
        );
      var walkNo = 0;
      foreach (var p in ok.PduTags) {
        walkNo = walkNo + 1;
        await Message(
            param.EndPoint
          , $"[{walkNo}] Oid:{p.Oid.ToDottedString()} Value:{p.Value}",
            ct
        );
      }
    }
    // Timeouts and fails go through EventNotificationAndLog, so they reach the logger as well as
    // the queue.
    foreach (var (oid, timeout) in work.timeouts) {
      if (timeout is Timeout.WithMessage t)
        await EventNotificationAndLog(
            param.EndPoint
          , $"Collect Walk Timeout(w/Message): Address:{param.EndPoint.Address} Oid:{oid.ToDottedString()} Index:{t.Index} GetNextOid:{t.TimeoutOid.ToDottedString()} responseTime:{timeout.Response.ResponseTime.TotalMilliseconds} ms",
            ct
        );
      else
        await EventNotificationAndLog(
            param.EndPoint
          , $"Collect Walk Timeout: Address:{param.EndPoint.Address} Oid:{oid.ToDottedString()} responseTime:{timeout.Response.ResponseTime.TotalMilliseconds} ms",
            ct
        );
    }
    foreach (var (oid, fail) in work.fails) {
      if (fail is Fail.ExceptionError fe)
        await EventNotificationAndLog(
            param.EndPoint
          , $"Collect Walk fail with Exception: Address:{param.EndPoint.Address} Oid:{oid.ToDottedString()} timeout:{param.SendToOptionsWalk.Timeout} {fe.Exception}",
            ct
        );
      else
        await EventNotificationAndLog(
            param.EndPoint
          , $"Collect Walk fail: Address:{param.EndPoint.Address} Oid:{oid.ToDottedString()} timeout:{param.SendToOptionsWalk.Timeout}",
            ct
        );
    }
  }

  /// <summary>
  /// Walks run one after another, each awaited before the next starts. Add throws ArgumentException
  /// if oids holds the same OID twice.
  /// </summary>
  private async Task<CollectWalkWorkingData> CollectJob(
      CollectWalkParam param,
      IEnumerable<Oid> oids,
      CancellationToken ct
  ) {

    var work = new CollectWalkWorkingData();

    foreach (var oid in oids) {
      var walkParm = new WELTERIX.Snmp.Definition.WalkParm(
          param.EndPoint,
          param.SnmpContext,
          oid,
          param.SendToOptionsWalk
      );
      var walkResult = await _SnmpClient.GoWalk(walkParm, ct)
        .ConfigureAwait(false);

      switch (walkResult) {
        case Ok ok:
          work.oks.Add(oid, ok);
          break;

        case Timeout timeout:
          work.timeouts.Add(oid, timeout);
          break;
        case Fail fail:
          work.fails.Add(oid, fail);
          break;
        default:
          // Any result type other than these three aborts the whole collection.
          throw new Exception("Unknown WalkResult");
      }
    }
    return work;
  }
  private async Task<CollectWalkWorkingData> CollectJobNewNotUsed(
      CollectWalkParam param,
      IEnumerable<Oid> oids,
      CancellationToken ct
  ) {

    var work = new CollectWalkWorkingData();
    // ToList forces every GoWalk call before anything is awaited, so the walks overlap; results
    // are sorted afterwards in input order.
    var jobs = oids.Select(
      oid => new { oid, t = _SnmpClient.GoWalk(
            new WELTERIX.Snmp.Definition.WalkParm(
              param.EndPoint,
              param.SnmpContext,
              oid,
              param.SendToOptionsWalk
            ), ct )
      }
    ).ToList();
    await Task.WhenAll(jobs.Select(p => p.t));
    foreach(var job in jobs) {
      var oid = job.oid;
      var t = job.t.Result;
      switch (t) {
        case Ok ok:
          work.oks.Add(oid, ok);
          break;

        case Timeout timeout:
          work.timeouts.Add(oid, timeout);
          break;
        case Fail fail:
          work.fails.Add(oid, fail);
          break;
        default:
          throw new Exception("Unknown WalkResult");
      }
    }
    return work;
  }
  /// <summary>
  /// Re-walks only OIDs still in timeouts and mutates workSoFar, which is also the returned object.
  /// TotalRetry counts retry rounds, and TotalRetrySuccess counts rounds with at least one new ok.
  /// </summary>
  private async Task<(CollectWalkWorkingData, WalkRetryResult)> Retry(
      CollectWalkWorkingData workSoFar,
      CollectWalkParam param,
      CancellationToken ct) {
  // While this is false, the no-reply early exit below is skipped.
  bool stopWhenNoReply = false;
    var retry = 0; // how many times already retried
    var retryResult = new WalkRetryResult();
    // Unchecked int subtraction keeps the elapsed milliseconds correct across a TickCount wrap for
    // spans under about 24.9 days.
    var startTick = Environment.TickCount;
    while (true) {
      ct.ThrowIfCancellationRequested();
      retry++;
      // Normal exit once every timeout is resolved; with no timeouts at the start, no round runs
      // and TotalRetry stays 0.
      if (!workSoFar.timeouts.Any()) {
        retryResult.TimeSpend = TimeSpan.FromMilliseconds(Environment.TickCount - startTick);
        return (workSoFar, retryResult);
      }
      // Keys are copied because the dictionary is changed while this round's results are merged.
      var oidsToRetry = workSoFar.timeouts.Keys.ToList();
      await EventNotificationAndLog(
          param.EndPoint,
          $"Retrying ({retry}) walk for {String.Join(" ", oidsToRetry.Select(p => "[" + p.ToDottedString() + "]"))}",
          ct
      ).ConfigureAwait(false);
      retryResult.TotalRetry++;
      var workRetry = await CollectJob(param, oidsToRetry, ct)
        .ConfigureAwait(false);
      await LogWork(
          param,
          workRetry,
          ct
      ).ConfigureAwait(false);

      // timeout oids exist but no reply at all
      // stop if no reply
      if (stopWhenNoReply && !workRetry.AnyReply()) {
        await EventNotificationAndLog(
            param.EndPoint,
            $"Retrying ({retry}) stop after {retry}/{param.maxRetry} attempts(No replies).",
            ct
        ).ConfigureAwait(false);
        retryResult.TimeSpend = TimeSpan.FromMilliseconds(Environment.TickCount - startTick);
        return (workSoFar, retryResult);
      }

      // A success resets retry to 0 and loops without delay, so the budget restarts after every
      // round that resolves something.
      if (workRetry.oks.Any()) {
        retryResult.TotalRetrySuccess++;
        foreach (var ok in workRetry.oks) {
          await EventNotificationAndLog(
              param.EndPoint,
              $"Retrying ({retry}) walk successfull for {ok.Key.ToDottedString()}",
              ct
          ).ConfigureAwait(false);
          // OIDs that time out or fail again in this round stay in workSoFar.timeouts with their
          // earlier result and are retried next round.
          workSoFar.timeouts.Remove(ok.Key);
          workSoFar.oks.Add(ok.Key, ok.Value);
        }
        retry = 0; // reset retry counter because we got a success
        continue;
      }
      // With maxRetry 2 and no successes, rounds run at retry 1 and 2, each followed by a delay,
      // then at retry 3, which breaks; that makes maxRetry plus one rounds.
      if (retry > param.maxRetry) {
        break;
      }
      await Task.Delay(param.delayBetweenRetry(retry), ct);
    }
    await EventNotificationAndLog(
        param.EndPoint,
        $"Retrying ({retry}) stop after {param.maxRetry} attempts.",
        ct
    ).ConfigureAwait(false);
    retryResult.TimeSpend = TimeSpan.FromMilliseconds(Environment.TickCount - startTick);
    return (workSoFar, retryResult);
  }

  public async Task<CollectWalkResult> CollectWalks(
      CollectWalkParam param,
      IEnumerable<Oid> oids,
      CancellationToken ct
  ) {
    await LogJob(
        param,
        oids,
        ct
    ).ConfigureAwait(false);

    var work = await CollectJob(
        param,
        oids,
        ct
    ).ConfigureAwait(false);

    var (workAfterRetry, retryResult) = await Retry(
        work,
        param,
        ct
    ).ConfigureAwait(false);

    await LogWork(
        param,
        workAfterRetry,
        ct
    ).ConfigureAwait(false);

    // work is the same object Retry returned, so this check sees the state after retries. Fails
    // are never retried and always produce Err.
    if (work.timeouts.Any() || work.fails.Any()) {
      return new CollectWalkResult.Err(workAfterRetry);
    }
    return new CollectWalkResult.Ok(workAfterRetry.oks, retryResult);
  }
}
