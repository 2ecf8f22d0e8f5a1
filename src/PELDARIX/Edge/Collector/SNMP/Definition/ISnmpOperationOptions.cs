using System;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

/// <summary>
/// Timeout options for all the various operations that are being performed. The thought is that this should be inserted on each model that wants a timeout. Then it's not forgotten, every model needs to decide. Leave space for various timeouts. The first one is to have it supply each method it's own timeout. Then, in time, it can be extended out to also control the number of retries.
/// </summary>
public interface ISnmpOperationOptions
{
    /// <summary>
    /// The packet timeout the system uses for a send and listen. Note that this is not the timeout used for requests, see each message for the current timeout used for each request or response.
    /// </summary>
    TimeSpan SnmpPacketTimeout { get; }
    /// <summary>
    /// Kept separate from SnmpPacketTimeout because pings split their timeout across retries.
    /// </summary>
    TimeSpan SnmpPingPacketTimeout { get; }

    /// <summary>
    /// Each method builds the timeout and retry pair for one kind of operation.
    /// </summary>
    ISnmpSendToOptions SendOptionsPingDiscover();
    ISnmpSendToOptions SendOptionsPingCollect();

    ISnmpSendToOptions SendOptionsGet();
    ISnmpSendToOptions SendOptionsWalk();

    string ToDebugString();
}
