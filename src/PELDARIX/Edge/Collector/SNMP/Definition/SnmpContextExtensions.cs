/*
 * Maps an SNMP context to its protocol version by the context's runtime type.
 */
using System;
using WELTERIX.Snmp.Definition;
using WELTERIX.Snmp.Enums;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

public static class SnmpContextExtensions
{
    /// <summary>
    /// A context that is neither an SnmpContextV1 nor an SnmpContextV3, or is null, throws a plain
    /// Exception.
    /// </summary>
    public static ProtocolVersion_Values GetVersionID(this SnmpContext snmpContext) => snmpContext switch
    {
        SnmpContextV1 => ProtocolVersion_Values.V1,
        SnmpContextV3 => ProtocolVersion_Values.V3,
        _ => throw new Exception("Unknown context"),
    };
}
