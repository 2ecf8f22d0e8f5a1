/*
 * Checks whether an SNMP endpoint answers by issuing one GET of the standard ping OID and mapping
 * the GetResult onto a PingResult. PingDiscover and PingCollect follow the same path and differ
 * only in the send options taken from the endpoint's operation options. An Ok carrying a real
 * value becomes PingResult.Ok and a timeout stays a timeout. Failures, unexpected responses and Ok
 * results whose value is OidValue.Null become PingResult.Fail. Each of these non-success cases
 * queues a device message before returning.
 */
using PELDARIX.Edge.Collector.SNMP.Definition;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef;
using PELDARIX.Edge.EventNotification.Definition;
using WELTERIX.Snmp.Definition;
using WELTERIX.Tools.TimeProvider;

namespace PELDARIX.Edge.Collector.SNMP;

public class SnmpEndpointService_Ping : ISnmpEndpointService_Ping
{
    private readonly ISnmpClient_Level2_Read _SnmpClient;
    private readonly IStandardOids _StandardOids;
    private readonly ISnmpEndpointServiceLogger _Logger;
    private readonly ITimeProvider _TimeProvider;
    private readonly IEventNotificationQueueWriter _EventNotificationQueueWriter;
    /// <summary>
    /// Gates Message. It is set true in the constructor and never changed in this class, so every
    /// non-success outcome is queued.
    /// </summary>
    private bool _UseEventNotification;

    public SnmpEndpointService_Ping(ISnmpClient_Level2_Read snmpClient,
                                    IStandardOids standardOids,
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
    /// Queues a DeviceMessageEventNotification stamped with the time provider's current time.
    /// ToString renders the FormattableString with the current culture. When notifications are off
    /// it returns a completed task, so callers still await it unchanged.
    /// </summary>
    private Task Message(System.Net.EndPoint endPoint,
                         FormattableString message,
                         CancellationToken ct)
    {
        if (!_UseEventNotification)
        {
            return Task.CompletedTask;
        }
        return _EventNotificationQueueWriter.Enqueue(new DeviceMessageEventNotification(_TimeProvider.Now, endPoint, message.ToString()), ct);

    }
    /// <summary>
    /// Ping used for discovery, using the discovery send options.
    /// </summary>
    public async Task<PingResult> PingDiscover(System.Net.IPEndPoint endpoint,
                                               IEndPointDeviceAndProtocolAndTimeouts parm,
                                               CancellationToken ct)
    {
        var oid = await _StandardOids.PingOid(ct).ConfigureAwait(false);
        // Without a ping OID there is nothing to query, so both ping methods throw before any GET
        // is sent.
        if (oid.Equals(Oid.EMPTY))
        {
            throw new Exception("PingOid is empty");
        }




        // One GET of the ping OID using the read context and the discovery send options. Its
        // outcome arrives as a GetResult variant that the switch below maps.
        GetResult getResult = await _SnmpClient.GoGet(new GetParm(endpoint, parm.Protocol.SnmpContextRead(), oid, parm.SnmpOperationOptions.SendOptionsPingDiscover()), ct)
                                               .ConfigureAwait(false);
        PingResult result;
        switch (getResult)
        {
            case GetResult.Ok ok:
                result = await HandleOk(endpoint, ok, ct);
                break;

            case GetResult.Timeout timeout:
                result = await HandleTimeout(endpoint, timeout, ct);
                break;

            case GetResult.Fail fail:
                result = await HandleFail(endpoint, fail, ct);
                break;

            case GetResult.UnexpectedResponse unexp:
                result = await HandleUnexpected(endpoint, unexp, ct);
                break;
                
            // Any other GetResult subtype throws, so adding a variant needs a new case here and in
            // PingCollect.
            default:
                throw new Exception("Unknown GetResult");
        }
        return result;
    }

    /// <summary>
    /// Same flow as PingDiscover, but it sends with SendOptionsPingCollect.
    /// </summary>
    public async Task<PingResult> PingCollect(System.Net.IPEndPoint endpoint,
                                              IEndPointDeviceAndProtocolAndTimeouts parm,
                                              CancellationToken ct)
    {
        var oid = await _StandardOids.PingOid(ct).ConfigureAwait(false);
        if (oid.Equals(Oid.EMPTY))
        {
            throw new Exception("PingOid is empty");
        }




        GetResult getResult = await _SnmpClient.GoGet(new GetParm(endpoint, parm.Protocol.SnmpContextRead(), oid, parm.SnmpOperationOptions.SendOptionsPingCollect()), ct)
                                               .ConfigureAwait(false);
        PingResult result;
        switch (getResult)
        {
            case GetResult.Ok ok:
                result = await HandleOk(endpoint, ok, ct);
                break;

            case GetResult.Timeout timeout:
                result = await HandleTimeout(endpoint, timeout, ct);
                break;

            case GetResult.Fail fail:
                result = await HandleFail(endpoint, fail, ct);
                break;

            case GetResult.UnexpectedResponse unexp:
                result = await HandleUnexpected(endpoint, unexp, ct);
                break;

            default:
                throw new Exception("Unknown GetResult");
        }
        return result;
    }




    /// <summary>
    /// Posts the timeout's debug text, then wraps the original timeout in PingResult.Timeout.
    /// </summary>
    private async Task<PingResult> HandleTimeout(System.Net.IPEndPoint endpoint, GetResult.Timeout timeout, CancellationToken ct)
    {
        FormattableString msg = $"HandleTimeout {timeout.ToDebugString()}";
        await Message(endpoint, msg, ct);

        return new PingResult.Timeout(timeout);
    }
    /// <summary>
    /// Posts the failure's debug text, then passes the original Fail through inside
    /// PingResult.Fail.
    /// </summary>
    private async Task<PingResult> HandleFail(System.Net.IPEndPoint endpoint, GetResult.Fail fail, CancellationToken ct)
    {
        FormattableString msg = $"HandleFail {fail.ToDebugString()}";
        await Message(endpoint, msg, ct);

        return new PingResult.Fail(fail);
    }
    /// <summary>
    /// An unexpected response has no PingResult variant of its own. It becomes a Fail whose
    /// ExceptionError carries a blank Exception, the endpoint and the OID from the response.
    /// </summary>
    private async Task<PingResult> HandleUnexpected(System.Net.IPEndPoint endpoint, GetResult.UnexpectedResponse unexpected, CancellationToken ct)
    {
        FormattableString msg = $"HandleUnexpected {unexpected.ToDebugString()}";
        await Message(endpoint, msg, ct);

        return new PingResult.Fail(new GetResult.Fail.ExceptionError(new Exception(), endpoint, unexpected.Oid));
    }


    /// <summary>
    /// An Ok whose tag value equals OidValue.Null is posted as a message and turned into a Fail
    /// carrying a blank Exception and the tag's OID. Any other value yields PingResult.Ok with the
    /// original result.
    /// </summary>
    private async Task<PingResult> HandleOk(System.Net.IPEndPoint endpoint, GetResult.Ok ok, CancellationToken ct)
    {
        if (ok.PduTag.Value == OidValue.Null)
        {
            FormattableString msg = $"HandleOK - Result OK but OidValue is null";
            await Message(endpoint, msg, ct);
            return new PingResult.Fail(new GetResult.Fail.ExceptionError(new Exception(), endpoint, ok.PduTag.Oid));
        }
        return new PingResult.Ok(ok);
    }

}
