/*
 * Converts between the serializable list of OID models and the domain OidCollection, mapping each
 * element through Oid_ApiModel in both directions.
 */
using System.Collections.Generic;
using System.Linq;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.ApiModel
{
    public class OidCollection_ApiModel
    {
        public List<Oid_ApiModel> Oids { get; set; } = [];

        public OidCollection ToModel()
        {
            return new OidCollection(Oids.Select(p => p.ToModel()));
        }

        public static OidCollection_ApiModel FromModel(OidCollection oid)
        {
            // The list follows the collection's enumeration order.
            return new OidCollection_ApiModel {  Oids = oid.Select(p => Oid_ApiModel.FromModel(p)).ToList() };
        }
    }
}
