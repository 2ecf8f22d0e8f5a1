/*
 * Reads a list of OIDs from one device with one SNMP get per OID, in order, and packs the values
 * into a CollectResult. The first get that is not Ok ends the batch. That outcome is written to
 * the logger and enqueued as a device message event notification stamped with the time provider's
 * clock. It is then mapped to a Timeout or Fail result, and the values gathered so far are
 * dropped. Cancellation is checked before each get.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELDARIX.Edge.Collector.Definition;
using System.Collections.Generic;
using PELDARIX.Edge.Collector.SNMP.Definition;
using WELTERIX.Snmp.Definition;
using WELTERIX.Tools.TimeProvider;
using PELDARIX.Edge.EventNotification.Definition;
using PELDARIX.Edge.EventNotification.Definition.Notifications;

namespace PELDARIX.Edge.Collector.SNMP
{
public class SnmpEndpointService_Batch
 : ISnmpEndpointService_Batch
 {
 private readonly ISnmpClient_Level2_Read _SnmpClient;
 private readonly IStandardOids _StandardOids;
 private readonly ISnmpEndpointServiceLogger _Logger;
 private readonly ITimeProvider _TimeProvider;
 private readonly IEventNotificationQueueWriter _EventNotificationQueueWriter;
 /// <summary>
 /// Gates Message; the constructor sets it to true.
 /// </summary>
 private bool _UseEventNotification;

public SnmpEndpointService_Batch
 (ISnmpClient_Level2_Read snmpClient, IStandardOids standardOids,
  ISnmpEndpointServiceLogger logger,
  ITimeProvider timeProvider,
  IEventNotificationQueueWriter eventNotificationQueueWriter)
 {
 _SnmpClient = snmpClient;
 _StandardOids = standardOids;
 _Logger = logger;
 _TimeProvider = timeProvider;
 _EventNotificationQueueWriter = eventNotificationQueueWriter;
 _UseEventNotification = true;
 }

/// <summary>
/// Returns the enqueue task so callers await the queue write, or a completed task when
/// notifications are off.
/// </summary>
private Task Message(EndPoint endPoint, FormattableString message, CancellationToken ct)
 {
 if (!_UseEventNotification)
 return Task.CompletedTask;

var notification = new DeviceMessageEventNotification
 (
 DateTime: _TimeProvider.Now,
 EndPoint: endPoint,
 Message: message.ToString()
 );

return _EventNotificationQueueWriter.Enqueue(notification, ct);
 }

/// <summary>
/// The log line is written before the enqueue, so it exists even if enqueueing throws or is
/// cancelled.
/// </summary>
private async Task EventNotificationAndLog
 (IPEndPoint endPoint, FormattableString msg, CancellationToken ct)
 {
 _Logger.LogInformation(msg.ToString());
 await Message(endPoint, msg, ct);
 }

public async Task < CollectResult > GetBatch
 (
 IPEndPoint endPoint,
 ISnmpSendToOptions sendToOptions,
 SnmpContext snmpContext,
 IEnumerable < Oid > oids,
 bool skipNulls,
 CancellationToken ct
 )
 {
 List < PduTagSingle > res = new List < PduTagSingle > ();
 // Count() enumerates oids before the loop enumerates it again, so a lazy sequence is evaluated
 // twice; n is 1-based, giving messages such as "GetBatch 3/10".
 int total = oids.Count();
int n = 0;

foreach (var oid in oids)
 {
 ct.ThrowIfCancellationRequested();
 n++;
 GetResult result = await _SnmpClient.GoGet
 (new GetParm(endPoint, snmpContext, oid, sendToOptions), ct)
 .ConfigureAwait(false);

switch (result)
 {
 case GetResult.Ok ok:

// With skipNulls, values equal to OidValue.Null are dropped, so ten OIDs with two nulls yield
// eight tags.
if (skipNulls && ok.PduTag.Value == OidValue.Null)
 continue;

res.Add(ok.PduTag);
 continue;

// An unexpected response is reported to the caller as Timeout, not Fail.
case GetResult.UnexpectedResponse unexpectedResponse:
 await EventNotificationAndLog(endPoint,
$"GetBatch  {n}/{total} {unexpectedResponse.ToDebugString()}", ct);
 return new CollectResult.Timeout();

case GetResult.Timeout timeout:
 await EventNotificationAndLog(endPoint,
$"GetBatch {n}/{total} {timeout.ToDebugString()}", ct);
 return new CollectResult.Timeout();

case GetResult.Fail fail:
 await EventNotificationAndLog(endPoint,
$"GetBatch {n}/{total} {fail.ToDebugString()}", ct);
 return new CollectResult.Fail();
 }

// Reached only for a GetResult subtype none of the cases match.
throw new Exception("Unknown GetResult");
 }

// An empty oids list gives Ok with an empty collection.
return new CollectResult.Ok(new PduTagSingleCollection(res), endPoint);
 }
 }
}
