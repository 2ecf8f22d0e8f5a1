/*
 * Pairs a single tag model with a DateTime and maps both into PduTagSingleWithDate and back.
 */
using System;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.ApiModel
{
    public class PduTagSingleWithDate_ApiModel
    {
        public PduTagSingle_ApiModel Value { get; set; } = new();
        /// <summary>
        /// Copied as is in both directions, with no time zone conversion here.
        /// </summary>
        public DateTime Date { get; set; }

        public PduTagSingleWithDate ToModel()
        {
            return new PduTagSingleWithDate(Value.ToModel(), Date);
        }

        public static PduTagSingleWithDate_ApiModel FromModel(PduTagSingleWithDate value)
        {
            return new PduTagSingleWithDate_ApiModel() { Value = PduTagSingle_ApiModel.FromModel(value.Value), Date = value.Date };
        }
    }
}
