namespace PELDARIX.Edge.Collector.SNMP.Definition;

/// <summary>
/// Lets each call read its own timeouts and retries from the endpoint parameters.
/// </summary>
public interface IEndPointDeviceAndProtocolAndTimeouts : IEndPointDeviceAndProtocol
{
    /// <summary>
    /// Options to use for the communication operation.
    /// </summary>
    ISnmpOperationOptions SnmpOperationOptions { get; }
}
