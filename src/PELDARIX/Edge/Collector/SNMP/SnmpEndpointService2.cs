/*
 * Tries each SNMP protocol listed for an endpoint in turn, pairing the endpoint, protocol and
 * timeout into a device description and handing the real collection to an injected
 * ISnmpEndpointService. The first protocol whose collection yields Ok is returned together with
 * that result.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using PELDARIX.Edge.Collector.Definition;
using PELDARIX.Edge.Collector.SNMP.Definition;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef;
using WELTERIX.Snmp.ObjectValue;

namespace PELDARIX.Edge.Collector.SNMP
{
public class SnmpEndpointService2
 : ISnmpEndpointService2
 {
 private readonly ISnmpEndpointService _SnmpEndpointService;

public SnmpEndpointService2
 (ISnmpEndpointService snmpEndpointService)
 {
 this._SnmpEndpointService = snmpEndpointService;
 }

public async Task < (SnmpProtocol, CollectResult.Ok) ? > Collect
 (IPEndPoint endPoint, EndpointAndProtocols endpointAndProtocols,
  IEnumerable < CollectSnmpRequest > requests, CancellationToken ct)
 {
 foreach (var p in endpointAndProtocols.Protocols)
 {
 // The single Timeout value fills both timing arguments of SnmpOperationOptions, alongside a new
 // SnmpRetryCounts().
 var source = new EndPointDeviceSnmp(endpointAndProtocols.EndPoint, p,
  new SnmpOperationOptions
  (endpointAndProtocols.Timeout, endpointAndProtocols.Timeout, new SnmpRetryCounts()));

// The endPoint argument is passed here, while the device description carries
// endpointAndProtocols.EndPoint.
var result = await _SnmpEndpointService.Collect
 (endPoint, new CollectParmSnmp(source, requests), ct);

if (result is CollectResult.Ok ok)
 {
 return (p, ok);
 }

}
 // Null means no protocol returned Ok, and also covers an empty Protocols list; Timeout and Fail
 // are not told apart.
 return null;
 }

/// <summary>
/// Private holder that presents the endpoint, protocol and options through the interface the
/// collector expects.
/// </summary>
private class EndPointDeviceSnmp :
 IEndPointDeviceAndProtocolAndTimeouts
 {
 public EndPointDeviceSnmp
 (IPEndPoint endPoint, SnmpProtocol protocol,
  ISnmpOperationOptions snmpOperationOptions)
 {
 EndPoint = endPoint;
 Protocol = protocol;
 SnmpOperationOptions = snmpOperationOptions;
 }

public SnmpProtocol Protocol { get; }

public EndPoint EndPoint { get; }

public ISnmpOperationOptions SnmpOperationOptions { get; }
 }
 }
}
