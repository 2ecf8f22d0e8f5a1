/*
 * Pairs an OID with its value; ToString joins the OID and the value's Hex text with one space.
 */
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using System.ComponentModel.DataAnnotations;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class OidAndValue_ApiModel
    {
        [Required]
        public Oid_ApiModel Oid { get; set; } = new Oid_ApiModel();

        [Required]
        public ValuePoco_ApiModel Value { get; set; } = new ValuePoco_ApiModel();

        public override string ToString()
        {
            return Oid.Value.ToString() + " " + Value.Hex;
        }
    }
}
