/*
 * Converts between a list of single tag models and the domain PduTagSingleCollection, mapping each
 * entry through PduTagSingle_ApiModel in both directions.
 */
using System.Collections.Generic;
using System.Linq;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.ApiModel
{
    public class PduTagCollection_ApiModel
    {
        public List<PduTagSingle_ApiModel> PduTagSingles { get; set; } = [];

        public PduTagSingleCollection ToModel()
        {
            return new PduTagSingleCollection(PduTagSingles.Select(p => p.ToModel()));
        }

        public static PduTagCollection_ApiModel FromModel(PduTagSingleCollection value)
        {
            return new PduTagCollection_ApiModel() { PduTagSingles = value.Select(p => PduTagSingle_ApiModel.FromModel(p)).ToList() };
        }

        public override string ToString()
        {
            // Reports only the count, for example PduTagSingles: 2.
            return $"PduTagSingles: {PduTagSingles.Count}";
        }
    }
}
