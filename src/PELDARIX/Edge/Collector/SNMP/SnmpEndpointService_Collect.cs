/*
 * Collects SNMP values from one device by running a list of requests, each either a get of one OID
 * or a walk of a subtree, and merging every returned tag into one CollectResult. A first pass
 * announces each request as a device message before any traffic. A second pass then executes the
 * requests in order, using separate send options for gets and walks, and reports each outcome. As
 * in the batch reader, the first outcome that is not Ok is logged, notified and ends the whole
 * collection as Timeout or Fail, dropping earlier values.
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
public class SnmpEndpointService_Collect
 : ISnmpEndpointService_Collect
 {
 private readonly ISnmpClient_Level2_Read _SnmpClient;
 private readonly ISnmpEndpointServiceLogger _Logger;
 private readonly ITimeProvider _TimeProvider;
 private readonly IEventNotificationQueueWriter _EventNotificationQueueWriter;
 /// <summary>
 /// Gates Message; the constructor sets it to true.
 /// </summary>
 private bool _UseEventNotification;

public SnmpEndpointService_Collect
 (ISnmpClient_Level2_Read snmpClient,
  ISnmpEndpointServiceLogger logger,
  ITimeProvider timeProvider,
  IEventNotificationQueueWriter eventNotificationQueueWriter)
 {
 _SnmpClient = snmpClient;
 _Logger = logger;
 _TimeProvider = timeProvider;
 _EventNotificationQueueWriter = eventNotificationQueueWriter;
 _UseEventNotification = true;
 }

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

private async Task EventNotificationAndLog
 (IPEndPoint endPoint, FormattableString msg, CancellationToken ct)
 {
 _Logger.LogInformation(msg.ToString());
 await Message(endPoint, msg, ct);
 }

public async Task < CollectResult > Collect
 (
 IPEndPoint endPoint,
 ISnmpSendToOptions sendToOptionsGet,
 ISnmpSendToOptions sendToOptionsWalk,
 IEnumerable < CollectSnmpRequest > detailsList,
 SnmpContext snmpContext,
 bool skipNulls,
 CancellationToken ct
 )
 {
 List < PduTagSingle > res = new List < PduTagSingle > ();
 // detailsList is enumerated three times, by Count() and by both loops, so a lazy sequence is
 // rebuilt each time.
 int total = detailsList.Count();
 int n = 0;

// This announcement pass does not check cancellation, and any Kind other than Get is labelled
// Walk.
foreach (CollectSnmpRequest details in detailsList)
 {
 n++;

if (details.Kind == CollectKind_Values.Get)
 await Message(endPoint,
$"Collect Get  [{n}] Oid:{details.Oid.ToDottedString()}", ct);
 else
 await Message(endPoint,
$"Collect Walk [{n}] Oid:{details.Oid.ToDottedString()}", ct);
 }

// Resetting n makes the second pass number requests the same way as the announcements, from 1.
n = 0;

foreach (CollectSnmpRequest details in detailsList)
 {
 ct.ThrowIfCancellationRequested();
 n++;

// Any Kind other than Get takes the walk branch.
if (details.Kind == CollectKind_Values.Get)
 {
 var parms = new GetParm(endPoint, snmpContext, details.Oid, sendToOptionsGet);

var result = await _SnmpClient.GoGet
 (parms, ct)
 .ConfigureAwait(false);

switch (result)
 {
 case GetResult.Ok ok:
 // Successes are only enqueued as messages; failures below go through EventNotificationAndLog and
 // are logged as well.
 await Message(endPoint,
$"Collect Get  {n}/{total} {ok.ToDebugString()}", ct);

// skipNulls applies only to get results; walked tags are added without this check.
if (skipNulls && ok.PduTag.Value == OidValue.Null)
 continue;

res.Add(ok.PduTag);
 continue;

// An unexpected response is mapped to Timeout, as in the batch reader.
case GetResult.UnexpectedResponse unexpectedResponse:
 await EventNotificationAndLog(endPoint,
$"Collect Get  {n}/{total} {unexpectedResponse.ToDebugString()}", ct);
 return new CollectResult.Timeout();

case GetResult.Timeout timeout:
 await EventNotificationAndLog(endPoint,
$"Collect Get  {n}/{total} {timeout.ToDebugString()}", ct);
 return new CollectResult.Timeout();

case GetResult.Fail fail:
 await EventNotificationAndLog(endPoint,
$"Collect Get  {n}/{total} {fail.ToDebugString()}", ct);
 return new CollectResult.Fail();
 }

throw new Exception("Unknown GetResult");
 }
 else
 {
 WalkParm parms = new WalkParm(endPoint, snmpContext, details.Oid, sendToOptionsWalk);

WalkResult walkResult = await _SnmpClient.GoWalk(parms, ct)
 .ConfigureAwait(false);

switch (walkResult)
 {
 case WalkResult.Ok ok:
 await Message(endPoint,
$"Collect Walk Ok: {n}/{total} Address:{endPoint.Address} Oid:{details.Oid.ToDottedString()} responseTime:{ok.Response.ResponseTime.TotalMilliseconds} ms", ct);
 // Each walked tag gets its own numbered notification, so a subtree of 200 tags enqueues 200
 // messages before the tags are stored.
 int walkNo = 0;
 foreach (var x in ok.PduTags)
 {
 walkNo++;
 await Message(endPoint,
$"[{walkNo}] Oid:{x.Oid.ToDottedString()} Value:{x.Value}", ct);
 }

// Walk tags are appended in the order the walk returned them.
res.AddRange(ok.PduTags); continue;

case WalkResult.Timeout timeout:
 {
 // The WithMessage variant adds the OID at which the walk stopped; both variants report the
 // configured timeout and measured response time.
 if (timeout is WalkResult.Timeout.WithMessage withMessage)
 {
 await EventNotificationAndLog(endPoint,
$"Collect Walk timeout: {n}/{total}HandleTimeout  - Oid: s:{withMessage.TimeoutOid.ToDottedString()}:{endPoint.Address} Oid:{details.Oid.ToDottedString()} timeout:{sendToOptionsWalk.Timeout} responseTime:{timeout.Response.ResponseTime.TotalMilliseconds} ms", ct);
 }
 else
 {
 await EventNotificationAndLog(endPoint,
$"Collect Walk timeout: {n}/{total} Address:{endPoint.Address} Oid:{details.Oid.ToDottedString()} timeout:{sendToOptionsWalk.Timeout} responseTime:{timeout.Response.ResponseTime.TotalMilliseconds} ms", ct);
 }

}
 // Both timeout variants end the collection with the same Timeout result.
 return new CollectResult.Timeout();

case WalkResult.Fail fail:
 {
 // The ExceptionError variant puts the exception text into the message; other failures report only
 // address, OID and timeout.
 if (fail is WalkResult.Fail.ExceptionError er)
 {
 await EventNotificationAndLog(endPoint,
$"Collect Walk fail with Exception: {n}/{total} Address:{endPoint.Address} Oid:{details.Oid.ToDottedString()} timeout:{sendToOptionsWalk.Timeout} {er.Exception}", ct);
 }
 else
 {
 await EventNotificationAndLog(endPoint,
$"Collect Walk fail: {n}/{total} Address:{endPoint.Address} Oid:{details.Oid.ToDottedString()} timeout:{sendToOptionsWalk.Timeout}", ct);
 }

}
 return new CollectResult.Fail();
 }

// Reached only for a WalkResult subtype the cases above do not match.
throw new Exception("Unknown WalkResult");
 }
 }

// Tags follow request order, with each walk's tags kept together where that request stood.
return new CollectResult.Ok(new PduTagSingleCollection(res), endPoint);
 }
 }
}
