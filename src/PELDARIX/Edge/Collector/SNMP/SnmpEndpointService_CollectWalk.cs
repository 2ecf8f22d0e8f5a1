/*
 * Defines what a batch of subtree walks takes in and gives back. The parameters include a retry
 * delay function and a retry total. The result is either Ok, which pairs per-OID walk results with
 * retry statistics, or Err, which carries the working data.
 */
using PELDARIX.Edge.Collector.SNMP.Definition;
using PELDARIX.Edge.EventNotification.Definition;
using PELDARIX.Edge.EventNotification.Definition.Notifications;
using WELTERIX.Snmp.Definition;
using WELTERIX.Snmp.ObjectIdentifier;
using WELTERIX.Snmp.ObjectValue;
using WELTERIX.Snmp.ObjectValue.Constants;
using WELTERIX.Snmp.ObjectValue.Interface;
using WELTERIX.Snmp.ObjectValue.Value;
using WELTERIX.Tools.Collection;
using WELTERIX.Tools.TimeProvider;
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;

namespace PELDARIX.Edge.Collector.SNMP;

/// <summary>
/// RetryDelayTime maps an int argument to a wait time; TotalRetry bounds the retries.
/// </summary>
public record CollectWalkParam( IPEndPoint EndPoint, SnmpContext SnmpContext, ISnmpSendToOptions SnmpSendToOption, Func<int, TimeSpan> RetryDelayTime, int TotalRetry );

/// <summary>
/// Setters are internal, so only code in this assembly fills in these counters.
/// </summary>
public class WalkRetryResult
{
	public int TotalRetry { get; internal set; }
	public int TotalRetrySuccess { get; internal set; }
	public TimeSpan TimeSpend { get; internal set; }
}

public abstract record CollectWalkResult
{
	/// <summary>
	/// Ok also returns retry statistics, which let callers see how many retries a successful walk
	/// needed.
	/// </summary>
	public record Ok( Dictionary<Oid, WalkResult.Ok> Results, WalkRetryResult WalkRetryResult ) : CollectWalkResult;
	public record Err( CollectWalkWorkingData WorkingData) : CollectWalkResult;
}
