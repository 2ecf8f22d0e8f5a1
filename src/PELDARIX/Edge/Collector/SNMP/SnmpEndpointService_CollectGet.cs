/*
 * Runs SNMP GET requests for a set of OIDs against one endpoint and sorts each reply into one of
 * four buckets: success, timeout, failure or unexpected response. CollectGets works in three
 * steps. It first queues a notification naming every requested OID. CollectJob then sends the
 * requests one after another, and LogResult reports each bucket. Only the non-success buckets also
 * go to the logger. The call returns Ok holding just the successes when the other three buckets
 * are empty, and Err holding the whole working data otherwise.
 */
using PELDARIX.Edge.Collector.SNMP.Definition;
using PELDARIX.Edge.EventNotification.Definition;
using PELDARIX.Edge.EventNotification.Definition.Notifications;
using WELTERIX.Snmp.Definition;
using WELTERIX.Snmp.ObjectIdentifier;
using WELTERIX.Snmp.ObjectValue;
using WELTERIX.Snmp.ObjectValue.Constants;
using WELTERIX.Tools.TimeProvider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Collector.SNMP;

/// <summary>
/// Endpoint, context and send options shared by every GET issued within one CollectGets call.
/// </summary>
public record CollectGetParam( IPEndPoint EndPoint, SnmpContext SnmpContext, ISnmpSendToOptions SendToOptionsGet );

public abstract record CollectGetResult
{
	public record Ok(Dictionary<Oid, GetResult.Ok> Results) : CollectGetResult;
	/// <summary>
	/// Err keeps all four buckets, so callers can still reach the OIDs that did succeed.
	/// </summary>
	public record Err(CollectGetWorkingData WorkingData) : CollectGetResult;
}

public class SnmpEndpointService_CollectGet : ISnmpEndpointService_CollectGet
{
	private readonly ISnmpClient_Level2_Read _SnmpClient;
	private readonly ITimeProvider _TimeProvider;
	private readonly ISnmpEndpointServiceLogger _Logger;
	private readonly IEventNotificationQueueWriter _EventNotificationQueueWriter;

	public SnmpEndpointService_CollectGet( ISnmpClient_Level2_Read snmpClient,
		ITimeProvider timeProvider,
		ISnmpEndpointServiceLogger logger,
		IEventNotificationQueueWriter eventNotificationQueueWriter )
	{
		_SnmpClient = snmpClient;
		_TimeProvider = timeProvider;
		_Logger = logger;
		_EventNotificationQueueWriter = eventNotificationQueueWriter;
	}

	/// <summary>
	/// Only queues a device message stamped with the time provider's current time; nothing reaches
	/// the logger here.
	/// </summary>
	private Task Message( EndPoint? endPoint, FormattableString message, CancellationToken ct )
	{
		return _EventNotificationQueueWriter.Enqueue
		(
			new DeviceMessageEventNotification
			(
				_TimeProvider.Now,
				endPoint,
				message.ToString()
			), ct
		);
	}

	/// <summary>
	/// Sends the same text to both the logger and the notification queue, logging first.
	/// </summary>
	private async Task EventNotificationAndLog( IPEndPoint endPoint, FormattableString msg, CancellationToken ct )
	{
		_Logger.LogInformation( msg.ToString() );
		await Message( endPoint, msg, ct );
	}

	/// <summary>
	/// Numbers the OIDs from 1, so the first message reads "[1]".
	/// </summary>
	private async Task LogJob( CollectGetParam param, IEnumerable<Oid> oids, CancellationToken ct )
	{
		var count = oids.Count();
		int n = 0;
		foreach( var oid in oids )
		{
			n++;
			var msg = FormattableStringFactory.Create( "Collect Get  [{0}] Oid:{1}", n, oid.ToDottedString() );
			await Message( param.EndPoint, msg, ct );
		}
	}

	/// <summary>
	/// Reports buckets in the order ok, timeout, fail, unexpected; successes go only to the queue,
	/// the rest to logger and queue.
	/// </summary>
	private async Task LogResult( CollectGetParam param, CollectGetWorkingData work, CancellationToken ct )
	{
		foreach( var kvp in work.oks )
		{
			var msg = FormattableStringFactory.Create( "Collect Get Oid:{0} Ok {1}", kvp.Key.ToDottedString(), kvp.Value.ToDebugString() );
			await Message( param.EndPoint, msg, ct );
		}
		foreach( var kvp in work.timeouts )
		{
			var msg = FormattableStringFactory.Create( "Collect Get Oid:{0} Timeout {1}", kvp.Key.ToDottedString(), kvp.Value.ToDebugString() );
			await EventNotificationAndLog( param.EndPoint, msg, ct );
		}
		foreach( var kvp in work.fails )
		{
			var msg = FormattableStringFactory.Create( "Collect Get Oid:{0} Fail {1}", kvp.Key.ToDottedString(), kvp.Value.ToDebugString() );
			await EventNotificationAndLog( param.EndPoint, msg, ct );
		}
		foreach( var kvp in work.unexpecteds )
		{
			var msg = FormattableStringFactory.Create( "Collect Get Oid:{0} Unexpected {1}", kvp.Key.ToDottedString(), kvp.Value.ToDebugString() );
			await EventNotificationAndLog( param.EndPoint, msg, ct );
		}
	}

	/// <summary>
	/// Requests run strictly one at a time, each awaited before the next is sent, so total time
	/// grows with the OID count.
	/// </summary>
	private async Task<CollectGetWorkingData> CollectJob( CollectGetParam param, IEnumerable<Oid> oids, CancellationToken ct )
	{
		var work = new CollectGetWorkingData();
		foreach( var oid in oids )
		{
			var args = new GetParm( param.EndPoint, param.SnmpContext, oid, param.SendToOptionsGet );
			var result = await _SnmpClient.GoGet( args, ct ).ConfigureAwait( false );
			switch( result )
			{
				case GetResult.Ok ok:
					// Dictionary.Add throws if an equal OID is already in the bucket, so a
					// repeated OID in the input can abort the whole collection.
					work.oks.Add( oid, ok );
					continue;
				case GetResult.Timeout timeout:
					work.timeouts.Add( oid, timeout );
					continue;
				case GetResult.Fail fail:
					work.fails.Add( oid, fail );
					continue;
				case GetResult.UnexpectedResponse unexpected:
					work.unexpecteds.Add( oid, unexpected );
					continue;
				default:
					// A GetResult kind not matched above ends the collection with an exception
					// instead of being silently dropped.
					throw new Exception( "Unknown GetResult" );
			}
		}
		return work;
	}

	public async Task<CollectGetResult> CollectGets( CollectGetParam param, IEnumerable<Oid> oids, CancellationToken ct )
	{
		// Announces every OID before any request goes out, so the queue shows the job even if a
		// request later throws.
		await LogJob( param, oids, ct ).ConfigureAwait( false );
		var work = await CollectJob( param, oids, ct );
		await LogResult( param, work, ct );

		// One bad OID turns the whole call into Err: for three OIDs with two Ok and one Timeout,
		// the Err still carries both successes in oks.
		var isAnyError = work.timeouts.Any() || work.fails.Any() || work.unexpecteds.Any();
		if( isAnyError )
			return new CollectGetResult.Err( work );

		return new CollectGetResult.Ok( work.oks );
	}
}
