/*
 * Defines a device type as two lists. The first holds SNMP collection plans, each with a
 * frequency, a delivery, a group and the OIDs to read. The second holds OID matches, each testing
 * a read value against an operator and text. The CanMatchLocally extension reports whether a type
 * has any OID matches. The CreateGet and CreateSubTree factories build collect entries that differ
 * only in their kind.
 */
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using PELDARIX.Edge.Collector.SNMP.Definition;
using PELDARIX.Edge.Connector.Basic;
using PELDARIX.Edge.Connector.Basic.ApiModel;
using WELTERIX.Tools.Collection;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public static class DeviceTypeExtensions
    {
        public static bool CanMatchLocally(this DeviceType_ApiModel deviceType)
        {
            // Returns true when at least one OID match exists and false for an empty list; a null
            // list makes Any throw.
            return deviceType.OidMatches.Any();
        }
    }

    public class DeviceType_ApiModel
    {
        [Required]
        public DeviceType_Values DeviceTypeID { get; set; }

        /// <summary>
        /// Required only rejects null here, so an empty list still passes validation.
        /// </summary>
        [Required]
        public List<CollectSnmpDetails> CollectSnmps { get; set; } = new List<CollectSnmpDetails>();

        [Required]
        public List<OidMatch> OidMatches { get; set; } = new List<OidMatch>();

        public class OidMatch
        {
            [Required]
            public Oid_ApiModel Oid { get; set; } = new Oid_ApiModel();

            [Required]
            public MatchOnValue_ApiModel Match { get; set; } = new MatchOnValue_ApiModel();
        } 

        public class CollectSnmpDetails
        {
            [Required]
            public Frequency_Values_ApiModel Frequency { get; set; }

            [Required]
            public CollectDelivery_Values_ApiModel Delivery { get; set; }

            [Required]
            public Group_ApiModel Group { get; set; } = new Group_ApiModel();

            [Required]
            public List<CollectDetails> Collects { get; set; } = new List<CollectDetails>();



            public class CollectDetails
            {
                [Required]
                public CollectKind_Values Kind { get; set; }

                /// <summary>
                /// Wraps the given OID text in a new Oid_ApiModel, replacing the one the property
                /// initializer created, and sets the Get kind.
                /// </summary>
                public static CollectDetails CreateGet(string oid)
                {
                    return new CollectDetails
                    {
                        Oid = new Oid_ApiModel { Value = oid },

                        Kind = CollectKind_Values.Get
                    };
                }

                /// <summary>
                /// Same as CreateGet, except that the kind is SubTree.
                /// </summary>
                public static CollectDetails CreateSubTree(string oid)
                {
                    return new CollectDetails
                    {
                        Oid = new Oid_ApiModel { Value = oid },

                        Kind = CollectKind_Values.SubTree
                    };
                }

                [Required]
                public Oid_ApiModel Oid { get; set; } = new Oid_ApiModel();
            }
        }
    }
}
