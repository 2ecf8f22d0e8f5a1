using System;
using WELTERIX.Snmp;
using WELTERIX.Snmp.Definition;
using WELTERIX.Snmp.Enums;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Collector.SNMP
{
    /// <summary>
    /// Some OIDs are a octetstring wich contains non human readable chars for example \x0A or \x0D
    /// This class prettifies that value a little bit
    /// </summary>
    public class BerPretifier : IBerPretifier
    {
        public string? Pretify(OidValue oidValue)
        {
            // A null result is passed through unchanged; only non-null text is rewritten.
            string? result = oidValue.AsStringForExpression();
            if (result != null)
            {
                // Only NUL, LF and CR are replaced; other control characters stay as they are.
                result = result.Replace("\0", "(NULL)")
                               .Replace("\n", "[LF]")
                               .Replace("\r", "[CR]");

            }
            return result;
        }
    }
}
