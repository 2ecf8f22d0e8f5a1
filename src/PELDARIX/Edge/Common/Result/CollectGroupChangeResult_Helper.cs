/*
 * Builds de-duplicated SNMP value lists from a change result. Each method first takes the change's
 * own new or old values, then the device-type values, keyed by Oid. The first value seen for an
 * Oid wins. Example: if the change's new values and the device-type data both hold Oid X, only the
 * change's value for X is returned.
 */
using WELTERIX.Snmp.Definition;
using PELDARIX.Edge.Collector.SNMP;

namespace PELDARIX.Edge.Common.Result
{
    public static class CollectGroupChangeResult_Helper
    {
        public static IEnumerable<PduTagSingle> NewSnmpValues(this CollectGroupChangeResult collectGroupChangeResult)
        {
            // Keying by Oid ensures each Oid appears at most once in the result.
            var snmpValues = new Dictionary<Oid, PduTagSingle>();

            foreach (var theSnmpValue in collectGroupChangeResult.Snmp.NewSnmpValues())
                if (!snmpValues.ContainsKey(theSnmpValue.Oid))
                    snmpValues.Add(theSnmpValue.Oid, theSnmpValue);

            foreach (var theSnmpValue in collectGroupChangeResult.DeviceTypeFound.SnmpValues())
                if (!snmpValues.ContainsKey(theSnmpValue.Oid))
                    snmpValues.Add(theSnmpValue.Oid, theSnmpValue);

            return snmpValues.Values;
        }
        
        public static IEnumerable<PduTagSingle> OldSnmpValues(this CollectGroupChangeResult oidGroupChangeResult)
        {
            var snmpValues = new Dictionary<Oid, PduTagSingle>();

            foreach (var theSnmpValue in oidGroupChangeResult.Snmp.OldSnmpValues())
                if (!snmpValues.ContainsKey(theSnmpValue.Oid))
                    snmpValues.Add(theSnmpValue.Oid, theSnmpValue);

            // Device-type values only fill Oids that the old values did not already supply.
            foreach (var theSnmpValue in oidGroupChangeResult.DeviceTypeFound.SnmpValues())
                if (!snmpValues.ContainsKey(theSnmpValue.Oid))
                    snmpValues.Add(theSnmpValue.Oid, theSnmpValue);

            return snmpValues.Values;
        }
   }
}
