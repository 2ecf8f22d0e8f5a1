/*
 * Converts between a list of change models and the domain PduTagChangeCollection, mapping each
 * change through PduTagChange_ApiModel and keeping the collection's enumeration order.
 */
using System.Collections.Generic;
using System.Linq;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.ApiModel
{
    public class PduTagChangeCollection_ApiModel
    {
        /// <summary>
        /// A public field rather than a property; it starts empty, so ToModel on a fresh instance
        /// yields an empty collection.
        /// </summary>
        public List<PduTagChange_ApiModel> PduTagChanges = [];

        public PduTagChangeCollection ToModel()
        {
            return new PduTagChangeCollection(PduTagChanges.Select(p => p.ToModel()));
        }

        public static PduTagChangeCollection_ApiModel FromModel(PduTagChangeCollection value)
        {
            return new PduTagChangeCollection_ApiModel() { PduTagChanges = value.Select(p => PduTagChange_ApiModel.FromModel(p)).ToList() };
        }

        public override string ToString()
        {
            // Reports only the count, for example PduTagChanges: 3, not the entries.
            return $"PduTagChanges: {PduTagChanges.Count}";
        }
    }
}
