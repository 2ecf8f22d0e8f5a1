/*
 * Describes a change to a device: its ID, endpoint address, groups and SNMP values, with each
 * value held as an OID paired with a value object.
 */
using System.Collections.Generic;
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using PELDARIX.Edge.Connector.Basic;
using PELDARIX.Edge.Connector.Common;
using PELDARIX.Edge.Connector.Common.ApiModel;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class DeviceChange_ApiModel
    {
        public Device_Values DeviceID { get; set; }
        public EndPointAddress_ApiModel Address { get; set; } = new EndPointAddress_ApiModel();
        /// <summary>
        /// Groups is a public field, not a property like the other members here.
        /// </summary>
        public List<GroupDetails> Groups = new List<GroupDetails>();
        public List<SnmpValueDetails> SnmpValues { get; set; } = new List<SnmpValueDetails>();

        public class GroupDetails
        {
        }

        public class SnmpValueDetails
        {
            public Oid_ApiModel Oid { get; set; } = new Oid_ApiModel();

            public ValuePoco_ApiModel Value { get; set; } = new ValuePoco_ApiModel();

            public class ValueDetails
            {
                public SnmpValueReplyType ReplyType { get; set; }
                /// <summary>
                /// default! leaves this null until it is assigned; the ! only silences the nullable
                /// warning.
                /// </summary>
                public string ValueAsHex { get; set; } = default!;

                public enum SnmpValueReplyType
                {
                    /// <summary>
                    /// Members take the implicit values 0 and 1 by declaration order, so reordering
                    /// them changes their numbers.
                    /// </summary>
                    Result,
                    Timeout
                }
            }
        }
    }
}
