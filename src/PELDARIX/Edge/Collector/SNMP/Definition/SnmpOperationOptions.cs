/*
 * Turns two configured timeouts and a set of retry counts into per-operation send options. Get and
 * walk use the general packet timeout and ping uses the ping timeout, each capped at ten seconds
 * by SnmpTimeoutConstants. Ping timeouts are also divided across their retries.
 */
using System;
using WELTERIX.Snmp;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

public class SnmpOperationOptions : ISnmpOperationOptions
{
    public SnmpOperationOptions(TimeSpan snmpPacketTimeout, TimeSpan snmpPingPacketTimeout, ISnmpRetryCounts snmpRetryCounts)
    {
        SnmpPacketTimeout = snmpPacketTimeout;

        SnmpPingPacketTimeout = snmpPingPacketTimeout;

        _SnmpRetryCounts = snmpRetryCounts;
    }

    /// <summary>
    /// The packet timeout the system uses for a send and listen. Note that this is not the timeout used for requests, see each message for the current timeout used for each request or response.
    /// </summary>
    public TimeSpan SnmpPacketTimeout { get; }
    public TimeSpan SnmpPingPacketTimeout { get; }

    /// <summary>
    /// Capping works in milliseconds, so a 15 s setting yields 10 s and a 3 s setting stays 3 s.
    /// Each read builds a new SnmpTimeout.
    /// </summary>
    private SnmpTimeout SnmpPacketTimeoutGet => new(TimeSpan.FromMilliseconds(Math.Min(SnmpPacketTimeout.TotalMilliseconds, SnmpTimeoutConstants.MaxGetTimeoutMSec)));
    private SnmpTimeout SnmpPacketTimeoutWalk => new(TimeSpan.FromMilliseconds(Math.Min(SnmpPacketTimeout.TotalMilliseconds, SnmpTimeoutConstants.MaxWalkTimeoutMSec)));
    private SnmpTimeout SnmpPacketTimeoutPing => new(TimeSpan.FromMilliseconds(Math.Min(SnmpPingPacketTimeout.TotalMilliseconds, SnmpTimeoutConstants.MaxPingTimeoutMSec)));

    /// <summary>
    /// Retry counts are read on every send-options call and are never reassigned after
    /// construction.
    /// </summary>
    private ISnmpRetryCounts _SnmpRetryCounts;

    /// <summary>
    /// The capped ping timeout is divided by the retry count: with SnmpRetryCounts' 5 and a 10 s
    /// cap, each packet gets 2 s.
    /// </summary>
    public ISnmpSendToOptions SendOptionsPingDiscover() => new SnmpSendToOptions(SnmpPacketTimeoutPing / _SnmpRetryCounts.PingDiscoverRetryCount, SnmpRetry.Create(_SnmpRetryCounts.PingDiscoverRetryCount));
    public ISnmpSendToOptions SendOptionsPingCollect() => new SnmpSendToOptions(SnmpPacketTimeoutPing / _SnmpRetryCounts.PingCollectRetryCount, SnmpRetry.Create(_SnmpRetryCounts.PingCollectRetryCount));
    /// <summary>
    /// Get and walk pass their capped timeout undivided, with the retry count taken directly from
    /// the counts object.
    /// </summary>
    public ISnmpSendToOptions SendOptionsGet() => new SnmpSendToOptions(SnmpPacketTimeoutGet, SnmpRetry.Create(_SnmpRetryCounts.GetRetryCount));
    public ISnmpSendToOptions SendOptionsWalk() => new SnmpSendToOptions(SnmpPacketTimeoutWalk, SnmpRetry.Create(_SnmpRetryCounts.WalkRetryCount));

    /// <summary>
    /// Reports the configured, uncapped timeouts, not the per-packet values built by the
    /// send-options methods.
    /// </summary>
    public string ToDebugString() => $"Ping: {SnmpPingPacketTimeout.TotalMilliseconds}ms, Snmp: {SnmpPacketTimeout.TotalMilliseconds}ms";
}
