/*
 * Flattens a group change result into plain sequences of SNMP values, one for the new state and
 * one for the old state. Both public methods first yield the current Values of Trigger and then of
 * OnTrigger, and then walk each side's ChangeSet: the new sequence takes every change's To, and
 * the old sequence takes every change's From value and skips changes with no From. Every method is
 * a lazy iterator, so nothing is read until the caller enumerates.
 */
using System.Collections.Generic;
using System.Linq;
using WELTERIX.Snmp;
using WELTERIX.Snmp.Definition;
using WELTERIX.Snmp.Enums;

namespace PELDARIX.Edge.Collector.SNMP
{
    public static class ExtSnmpValues
    {
        #region Group Extensions

        static private IEnumerable<PduTagSingle> NewSnmpValues(this PduTagChange pdu)
        {
            // A change always has a To, so this yields exactly one value.
            yield return pdu.To;
        }

        static private IEnumerable<PduTagSingle> OldSnmpValues(this PduTagChange pdu)
        {
            // Changes with no known earlier value add nothing, so the old sequence can be shorter
            // than the new one.
            if (pdu.From != null)
                yield return pdu.From.Value;
        }


        static private IEnumerable<PduTagSingle> NewSnmpValues(this PduTagChangeCollection tags)
        {
            // Each change contributes its single To, in the order the collection enumerates.
            return tags.SelectMany(p => p.NewSnmpValues());
        }

        static private IEnumerable<PduTagSingle> OldSnmpValues(this PduTagChangeCollection tags)
        {
            return tags.SelectMany(p => p.OldSnmpValues());
        }

        /// <summary>
        /// Get a list of OidValues to be send to Cloud
        /// </summary>
        static public IEnumerable<PduTagSingle> NewSnmpValues(this CollectGroupChangeResultSnmp snmp)
        {
            // Values come first, Trigger before OnTrigger, and then the changes, so callers that
            // rely on order see current readings ahead of changed ones.
            foreach (var t in snmp.Trigger.Values)
                yield return t;
            foreach (var t in snmp.OnTrigger.Values)
                yield return t;
            foreach (var t in snmp.Trigger.ChangeSet.NewSnmpValues())
                yield return t;
            foreach (var t in snmp.OnTrigger.ChangeSet.NewSnmpValues())
                yield return t;
        }

        static public IEnumerable<PduTagSingle> OldSnmpValues(this CollectGroupChangeResultSnmp snmp)
        {
            // The old sequence also starts with the current Values, so it differs from the new
            // sequence only in its change part.
            foreach (var t in snmp.Trigger.Values)
                yield return t;
            foreach (var t in snmp.OnTrigger.Values)
                yield return t;
            foreach (var t in snmp.Trigger.ChangeSet.OldSnmpValues())
                yield return t;
            foreach (var t in snmp.OnTrigger.ChangeSet.OldSnmpValues())
                yield return t;
        }

        #endregion Group Extensions
    }
}
