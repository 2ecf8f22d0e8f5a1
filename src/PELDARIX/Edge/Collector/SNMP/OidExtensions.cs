/*
 * Tests whether an OID begins with another OID by comparing their components one by one.
 */
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP
{
    public static class OidExtensions
    {
        public static bool StartWith(this Oid oid, Oid prefix)
        {
            if (prefix.Value.Length > oid.Value.Length)
                return false;
            for (var i = 0; i < prefix.Value.Length; i++)
                if (oid.Value[i] != prefix.Value[i])
                    return false;
            // An equal OID counts as a match, and an empty prefix matches anything because the
            // loop never runs.
            return true;
        }
    }
}
