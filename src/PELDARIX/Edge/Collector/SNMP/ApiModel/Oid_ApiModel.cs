/*
 * Holds an OID as dotted text, converts it to and from Oid, and offers a compact form that
 * shortens a fixed leading prefix to one marker.
 */
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.ApiModel
{
    public class Oid_ApiModel
    {
        /// <summary>
        /// One shared instance whose Value is empty.
        /// </summary>
        public static Oid_ApiModel EMPTY = new Oid_ApiModel();

        public string Value { get; set; } = string.Empty;

        private const string _CutPrefix = "1.3.6.1.";
        private const string _ReplacePrefix = "#";

        public Oid ToModel()
        {
            return Oid.Create(Value);
        }

        public static Oid_ApiModel FromModel(Oid oid)
        {
            return new Oid_ApiModel() { Value = oid.ToDottedString() };
        }

        /// <summary>
        /// For example 1.3.6.1.2.1.1.5.0 becomes #2.1.1.5.0, while text without the prefix comes
        /// back unchanged.
        /// </summary>
        public static string ToCompactStr(Oid oid)
        {
            var str = FromModel(oid).Value;
            if (str.StartsWith(_CutPrefix))
            {
                str = _ReplacePrefix + str.Substring(_CutPrefix.Length);
            }
            return str;
        }

        public static Oid FromCompactStr(string s)
        {
            // Replace expands every # in the text, not just a leading one, so #2.1 becomes
            // 1.3.6.1.2.1.
            return Oid.Create(s.Replace(_ReplacePrefix, _CutPrefix));
        }
    }

}
