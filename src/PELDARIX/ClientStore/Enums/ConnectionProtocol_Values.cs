/*
 * Protocol choices come in two forms: combinable bit flags, and an obsolete list that allows only
 * one value.
 */
using System;

namespace PELDARIX.ClientStore.Enums
{
    //Name Values to sync with TypeScript
    [Flags]
    public enum ConnectionProtocolFlag_Values
    {
        _NotDefined = 0,
        SnmpV1 = 1 << 0,
        /// <summary>
        /// Each member is a single bit, so SnmpV2 | Https equals 10.
        /// </summary>
        SnmpV2 = 1 << 1,
        SnmpV3 = 1 << 2,
        Https = 1 << 3
    }

    [Obsolete("Use ConnectionProtocolFlag_Values instead")]
    public enum ConnectionProtocol_Values
    {
        _NotDefined,
        SnmpV1,
        SnmpV2,
        SnmpV3,
        Http,
        Https
    }
}
