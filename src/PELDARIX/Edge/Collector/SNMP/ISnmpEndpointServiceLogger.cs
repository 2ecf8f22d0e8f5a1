/*
 * Logging contract for SNMP endpoint services, with one method per severity, each taking a message
 * template and arguments.
 */
namespace PELDARIX.Edge.Collector.SNMP;

public interface ISnmpEndpointServiceLogger
{
    void LogTrace(string message, params object[] args);
    void LogError(string message, params object[] args);
    void LogDebug(string message, params object[] args);
    void LogInformation(string message, params object[] args);
}
