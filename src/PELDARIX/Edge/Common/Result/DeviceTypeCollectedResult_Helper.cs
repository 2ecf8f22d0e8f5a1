/*
 * Lazily yields every PDU tag of a device-type result: discover entries first, then identify
 * entries, then the ping result last. Nothing is de-duplicated here.
 */
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Common.Result
{
    public static class DeviceTypeCollectedResult_Helper
    {
        public static IEnumerable<PduTagSingle> SnmpValues(this DeviceTypeCollectedResult deviceTypeCollectedResult)
        {
            foreach (var singleDiscovery in deviceTypeCollectedResult.DiscoverResult)
                yield return singleDiscovery;

            foreach (var singleDiscovery in deviceTypeCollectedResult.IdentifyResult)
                yield return singleDiscovery;

            yield return deviceTypeCollectedResult.PingResult;
        }
    }
}
