/*
 * Records an OID's current value, an optional previous value, first and last times, and an
 * optional timeout, with short and debug text forms.
 */
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using System;
using System.ComponentModel.DataAnnotations;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class OidAndValueAndTime_ApiModel
    {
        [Required]
        public Oid_ApiModel Oid { get; set; } = new Oid_ApiModel();

        [Required]
        public ValuePoco_ApiModel Value { get; set; } = new ValuePoco_ApiModel();

        public ValuePoco_ApiModel? OldValue { get; set; }

        [Required]
        public DateTime FirstTime { get; set; }

        [Required]
        public DateTime LastTime { get; set; }
        public DateTime? Timeout { get; set; }

        public override string ToString()
        {
            // LastTime is formatted using the current culture.
            return $"{Oid.Value} {Value.Hex} {LastTime}";
        }

        public string ToDebugString()
        {
            // A null OldValue or Timeout shows as empty text, giving for example "OldValue:
            // TimeOut: ".
            return $"{Oid.Value} {LastTime} NewValue: {Value.Hex} OldValue: {OldValue?.Hex} TimeOut: {Timeout}";
        }
    }
}
