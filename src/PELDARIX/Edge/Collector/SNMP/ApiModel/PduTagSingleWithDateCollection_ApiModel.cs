/*
 * Converts between a list of dated tag models and a HashSetCollection of PduTagSingleWithDate,
 * mapping each entry through PduTagSingleWithDate_ApiModel.
 */
using System.Collections.Generic;
using System.Linq;
using WELTERIX.Snmp.Definition;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Collector.SNMP.ApiModel
{
    public class PduTagSingleWithDateCollection_ApiModel
    {
        public List<PduTagSingleWithDate_ApiModel> PduTagSingleWithDates { get; set; } = [];

        public IHashSetCollection<PduTagSingleWithDate> ToModel()
        {
            // Entries are handed to the set in list order.
            return new HashSetCollection<PduTagSingleWithDate>(PduTagSingleWithDates.Select(p => p.ToModel()));
        }

        public static PduTagSingleWithDateCollection_ApiModel FromModel(IHashSetCollection<PduTagSingleWithDate> value)
        {
            // The resulting list follows the set's enumeration order rather than any earlier list
            // order.
            return new PduTagSingleWithDateCollection_ApiModel() { PduTagSingleWithDates = value.Select(p => PduTagSingleWithDate_ApiModel.FromModel(p)).ToList() };
        }
    }
}
