/*
 * Facade for SNMP collection at one endpoint, forwarding each request to a ping, batch or collect
 * component. Discover and Identify first load a fixed OID list from the standard OID source and
 * then read those OIDs in one batch Get with the device's Get send options and read context.
 * Collect reads the configured field list with both Get and Walk send options, leaving the choice
 * between them to the collect component. Every path uses the read context, and the cancellation
 * token is passed to each step.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELDARIX.Edge.Collector.SNMP.Definition;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef;
using WELTERIX.Snmp;
using WELTERIX.Snmp.Definition;
using WELTERIX.Snmp.ObjectIdentifier;
using WELTERIX.Tools.Collections;
using WELTERIX.Tools.TimeProvider;

namespace PELDARIX.Edge.Collector.SNMP
{
    /// <summary>
    /// This Component represents the collector for device that uses the SNMP protocol.
    /// This implementation just uses the methods from the underlying components
    /// </summary>
    public class SnmpEndpointService : ISnmpEndpointService
    {
        private readonly ISnmpEndpointService_Collect _SnmpEndpointService_Collect;
        private readonly ISnmpEndpointService_Ping _SnmpEndpointService_Ping;
        private readonly ISnmpEndpointService_Batch _SnmpEndpointService_Batch;
        private readonly IStandardOids _StandardOids;
        public SnmpEndpointService(ISnmpEndpointService_Collect snmpEndpointService_Collect, ISnmpEndpointService_Ping snmpEndpointService_Ping, ISnmpEndpointService_Batch snmpEndpointService_Batch,
                                    IStandardOids standardOids)
        {
            _SnmpEndpointService_Collect = snmpEndpointService_Collect;
            _SnmpEndpointService_Ping = snmpEndpointService_Ping;
            _SnmpEndpointService_Batch = snmpEndpointService_Batch;
            // Only the standard OID source is checked here; the other three components are stored
            // as given.
            _StandardOids = standardOids ?? throw new ArgumentNullException(nameof(standardOids));
        }

        #region Intent


        /// <summary>
        /// Check if the endpoint is compatible. Not used now
        /// </summary>
        public Task<PingResult> PingDiscover(IPEndPoint endpoint, IEndPointDeviceAndProtocolAndTimeouts parm, CancellationToken ct)
        {
            // Pure forwarding; the result and any timeout handling come from the ping component.
            return _SnmpEndpointService_Ping.PingDiscover(endpoint, parm, ct);
        }

        /// <summary>
        /// Check if the endpoint is compatible. Not used now
        /// </summary>
        public Task<PingResult> PingCollect(IPEndPoint endpoint, IEndPointDeviceAndProtocolAndTimeouts parm, CancellationToken ct)
        {
            return _SnmpEndpointService_Ping.PingCollect(endpoint, parm, ct);
        }

        /// <summary>
        /// CollectDiscoveryFields level 1
        /// </summary>
        public async Task<CollectResult> Discover(IPEndPoint endPoint, IEndPointDeviceAndProtocolAndTimeouts parm, CancellationToken ct)
        {

            // The OID list is awaited first because the batch call needs the complete list;
            // cancellation here stops before any device request is sent.
            var oids = await _StandardOids.DiscoverOids(ct).ConfigureAwait(false);
            // Identical to Identify apart from the OID list, so the two differ only in which OIDs
            // the standard source returns.
            return await _SnmpEndpointService_Batch.GetBatch(endPoint, parm.SnmpOperationOptions.SendOptionsGet(), parm.Protocol.SnmpContextRead(), oids, false, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// CollectDiscoveryFields level 1
        /// </summary>
        public async Task<CollectResult> Identify(IPEndPoint endPoint, IEndPointDeviceAndProtocolAndTimeouts parm, CancellationToken ct)
        {

            var oids = await _StandardOids.IdentifyOids(ct).ConfigureAwait(false);
            return await _SnmpEndpointService_Batch.GetBatch(endPoint, parm.SnmpOperationOptions.SendOptionsGet(), parm.Protocol.SnmpContextRead(), oids, false, ct).ConfigureAwait(false);

        }




        /// <summary>
        /// Collect for DiscoveryFields, Parameters
        /// </summary>
        public Task<CollectResult> Collect(IPEndPoint endPoint, CollectParmSnmp parm, CancellationToken ct)
        {

            // Both send options are passed because the field list may contain entries read by Get
            // and entries read by Walk.
            return _SnmpEndpointService_Collect.Collect(endPoint,
                                                        parm.EndpointDevice.SnmpOperationOptions.SendOptionsGet(),
                                                        parm.EndpointDevice.SnmpOperationOptions.SendOptionsWalk(),
                                                        parm.DetailsList,
                                                        parm.EndpointDevice.Protocol.SnmpContextRead(), false, ct);
        }

        #endregion Intent
    }
}
