/*
 * Maps a change from an optional earlier dated tag to a current tag.
 */
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP.ApiModel
{
    public class PduTagChange_ApiModel
    {
        /// <summary>
        /// Null means there is no earlier value, and both directions keep that null as null.
        /// </summary>
        public PduTagSingleWithDate_ApiModel? From { get; set; }

        public PduTagSingle_ApiModel To { get; set; } = new();

        public PduTagChange ToModel()
        {
            // From converts only when present, while To is always converted and starts as an empty
            // instance.
            return new PduTagChange(From?.ToModel(), To.ToModel());
        }

        public static PduTagChange_ApiModel FromModel(PduTagChange value)
        {
            return new PduTagChange_ApiModel() { From = value.From == null ? null : PduTagSingleWithDate_ApiModel.FromModel(value.From), To = PduTagSingle_ApiModel.FromModel(value.To) };
        }
    }
}
