/*
 * Collects one endpoint's values by splitting the request list by kind into GET OIDs and
 * subtree-walk OIDs. It runs all GETs, then all walks, and merges their PDU tags into one
 * collection. The walks run even when the GETs have already failed. The result is Ok only when
 * both sides succeed; any error on either side is reported as Timeout, whatever its actual cause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using WELTERIX.Snmp.Definition;
using WELTERIX.Snmp.ObjectIdentifier;
using WELTERIX.Snmp.ObjectIdentifier.Constants;
using WELTERIX.Snmp.ObjectValue;
using WELTERIX.Snmp.ObjectValue.Constants;
using WELTERIX.Snmp.ObjectValue.Interface;
using PELDARIX.Edge.Collector.SNMP.Definition;
using WELTERIX.Snmp.ObjectValue.ObjectValue;

namespace PELDARIX.Edge.Collector.SNMP;

public class SnmpEndpointService_CollectV2 : ISnmpEndpointService_Collect
{
	private readonly ISnmpEndpointService_CollectGet _SnmpEndpointService_CollectGet;
	private readonly ISnmpEndpointService_CollectWalk _SnmpEndpointService_CollectWalk;

	public SnmpEndpointService_CollectV2(
		ISnmpEndpointService_CollectGet snmpEndpointService_CollectGet,
		ISnmpEndpointService_CollectWalk snmpEndpointService_CollectWalk )
	{
		_SnmpEndpointService_CollectGet = snmpEndpointService_CollectGet;
		_SnmpEndpointService_CollectWalk = snmpEndpointService_CollectWalk;
	}

	public async Task<CollectResult> Collect(
		IPEndPoint endPoint,
		ISnmpSendToOptions sendToOptionsGet, ISnmpSendToOptions sendToOptionsWalk,
		IEnumerable<CollectSnmpRequest> detailsList, SnmpContext snmpContext, bool skipNulls, CancellationToken ct )
	{
		// Requests whose Kind is neither Get nor SubTree are not collected by either step.
		var gets = await
			_SnmpEndpointService_CollectGet.CollectGets
			(
				new CollectGetParam( endPoint, snmpContext, sendToOptionsGet ),
				from p in detailsList where p.Kind == CollectKind_Values.Get select p.Oid,
				ct
			).ConfigureAwait(false);

		// The delay lambda ignores its int argument, so every walk retry waits a fixed one second,
		// up to 30 retries.
		var delayTime = TimeSpan.FromSeconds( 1 );
		var retryTotal = 30;
		var walks = await
			_SnmpEndpointService_CollectWalk.CollectWalks(
				new CollectWalkParam( endPoint, snmpContext, sendToOptionsWalk, (p) => delayTime, retryTotal ),
				from p in detailsList where p.Kind == CollectKind_Values.SubTree select p.Oid, ct ).ConfigureAwait(false);

		// Err details from either side are discarded at this point.
		if( gets is CollectGetResult.Ok getOk && walks is CollectWalkResult.Ok walkOk )
		{
			// GET tags come first, followed by each walk's tags in the order the result dictionary
			// enumerates them.
			var pduTags = new List<PduTagSingle>();
			pduTags.AddRange( from p in getOk.Results.Values select p.PduTag );
			pduTags.AddRange( from p in walkOk.Results.Values from n in p.PduTags select n );
			return new CollectResult.Ok( new PduTagSingleCollection( pduTags ), endPoint );
		}

		return new CollectResult.Timeout();
	}
}
