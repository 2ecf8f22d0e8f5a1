/*
 * Converts collect group identities between the API shape and the domain
 * Definition.CollectGroupIdentityDetails, in two classes with the same logic under different
 * property names. FromModel turns the domain group type into one of six display strings by its
 * runtime subtype. ToModel goes the other way, parsing that string back into a new group type
 * instance. The group ID is converted through CollectGroup_Values_ApiModel. The six string
 * constants are the only values both directions agree on, so editing one changes both the text
 * written out and the text accepted back.
 */
using Definition = PELDARIX.Edge.Collector.Definition;

namespace PELDARIX.Edge.Collector.ApiModel
{
    public class CollectGroupIdentityDetails_ApiModel
    {
        private const string _WALK = "Walk";
        private const string _FULL_COLLECT = "Full Collect";
        private const string _PARTIAL_COLLECT_HARDWARE_ALERT = "Partial Collect - Hardware Alert";
        private const string _PARTIAL_COLLECT_COUNTERS = "Partial Collect - Counters";
        private const string _PARTIAL_COLLECT_SUPPLIES = "Partial Collect - Supplies";
        private const string _PARTIAL_COLLECT_CONDITIONAL = "Partial Collect - Conditional";

        /// <summary>
        /// Struct wrapper around the group's Guid; ToModel and FromModel pass it through
        /// CollectGroup_Values_ApiModel rather than handling the Guid directly.
        /// </summary>
        public CollectGroup_Values_ApiModel OidGroupID { get; set; }

        public string Name { get; set; } = string.Empty;

        public string OidGroupTypeName { get; set; } = string.Empty;

        /// <summary>
        /// A round trip through this class keeps the ID, the name and the type kind, but not the
        /// priority: GetOidGroupType always builds the type with CollectGroupTypePriority.DEFAULT.
        /// </summary>
        public Definition.CollectGroupIdentityDetails ToModel() =>
            new Definition.CollectGroupIdentityDetails(OidGroupID.ToModel(), Name, GetOidGroupType());

        public static CollectGroupIdentityDetails_ApiModel FromModel(Definition.CollectGroupIdentityDetails value)
        {
            // The arms test the runtime type of CollectGroupType. A type pattern never matches
            // null, so a null type falls through to the discard arm, as does any subtype not
            // listed. Both cases yield an empty OidGroupTypeName.
            string typeName =
                value.CollectGroupType switch
                {
                    Definition.CollectGroupType.FullCollect _ => _FULL_COLLECT,
                    Definition.CollectGroupType.Walk _ => _WALK,
                    Definition.CollectGroupType.PartialCollect.HardwareAlert _ => _PARTIAL_COLLECT_HARDWARE_ALERT,
                    Definition.CollectGroupType.PartialCollect.Counters _ => _PARTIAL_COLLECT_COUNTERS,
                    Definition.CollectGroupType.PartialCollect.Supplies _ => _PARTIAL_COLLECT_SUPPLIES,
                    Definition.CollectGroupType.PartialCollect.ConditionalCollect _ => _PARTIAL_COLLECT_CONDITIONAL,
                    _ => string.Empty,
                };

            return new CollectGroupIdentityDetails_ApiModel
            {
                OidGroupID = CollectGroup_Values_ApiModel.FromModel(value.CollectGroupID),
                Name = value.Name,
                OidGroupTypeName = typeName
            };
        }

        /// <summary>
        /// The match is exact and case-sensitive, so "walk" or a trailing space misses every arm.
        /// Any unlisted text, including an empty string, maps to CollectGroupType.DEFAULT. For
        /// example, "Partial Collect - Counters" gives a new Counters at default priority.
        /// </summary>
        private Definition.CollectGroupType GetOidGroupType() =>
            OidGroupTypeName switch
            {
                _FULL_COLLECT => new Definition.CollectGroupType.FullCollect(Definition.CollectGroupTypePriority.DEFAULT),
                _WALK => new Definition.CollectGroupType.Walk(Definition.CollectGroupTypePriority.DEFAULT),
                _PARTIAL_COLLECT_HARDWARE_ALERT => new Definition.CollectGroupType.PartialCollect.HardwareAlert(Definition.CollectGroupTypePriority.DEFAULT),
                _PARTIAL_COLLECT_COUNTERS => new Definition.CollectGroupType.PartialCollect.Counters(Definition.CollectGroupTypePriority.DEFAULT),
                _PARTIAL_COLLECT_SUPPLIES => new Definition.CollectGroupType.PartialCollect.Supplies(Definition.CollectGroupTypePriority.DEFAULT),
                _PARTIAL_COLLECT_CONDITIONAL => new Definition.CollectGroupType.PartialCollect.ConditionalCollect(Definition.CollectGroupTypePriority.DEFAULT),
                _ => Definition.CollectGroupType.DEFAULT,
            };

        /// <summary>
        /// For example, Name "Lobby" with type "Walk" prints as "Lobby [Walk, &lt;guid&gt;]", using
        /// the Guid's default string form.
        /// </summary>
        public override string ToString() => $"{Name} [{OidGroupTypeName}, {OidGroupID.Value}]";
    }

    /// <summary>
    /// Same conversion as CollectGroupIdentityDetails_ApiModel, but the members are named GroupID
    /// and GroupTypeName. Both classes map to and from the same domain model, so a change to one
    /// mapping should be mirrored in the other.
    /// </summary>
    public class CollectGroupIdentityDetails_ApiModel_V2
    {
        private const string _WALK = "Walk";
        private const string _FULL_COLLECT = "Full Collect";
        private const string _PARTIAL_COLLECT_HARDWARE_ALERT = "Partial Collect - Hardware Alert";
        private const string _PARTIAL_COLLECT_COUNTERS = "Partial Collect - Counters";
        private const string _PARTIAL_COLLECT_SUPPLIES = "Partial Collect - Supplies";
        private const string _PARTIAL_COLLECT_CONDITIONAL = "Partial Collect - Conditional";

        public CollectGroup_Values_ApiModel GroupID { get; set; }

        public string Name { get; set; } = string.Empty;

        public string GroupTypeName { get; set; } = string.Empty;

        public Definition.CollectGroupIdentityDetails ToModel() =>
            new Definition.CollectGroupIdentityDetails(GroupID.ToModel(), Name, GetCollectGroupType());

        /// <summary>
        /// Mirrors the type-to-string switch above. A null or unlisted group type gives an empty
        /// GroupTypeName.
        /// </summary>
        public static CollectGroupIdentityDetails_ApiModel_V2 FromModel(Definition.CollectGroupIdentityDetails value)
        {
            var groupTypeName =
                value.CollectGroupType switch
                {
                    Definition.CollectGroupType.FullCollect _ => _FULL_COLLECT,
                    Definition.CollectGroupType.Walk _ => _WALK,
                    Definition.CollectGroupType.PartialCollect.HardwareAlert _ => _PARTIAL_COLLECT_HARDWARE_ALERT,
                    Definition.CollectGroupType.PartialCollect.Counters _ => _PARTIAL_COLLECT_COUNTERS,
                    Definition.CollectGroupType.PartialCollect.Supplies _ => _PARTIAL_COLLECT_SUPPLIES,
                    Definition.CollectGroupType.PartialCollect.ConditionalCollect _ => _PARTIAL_COLLECT_CONDITIONAL,
                    _ => string.Empty,
                };

            return new CollectGroupIdentityDetails_ApiModel_V2
            {
                GroupID = CollectGroup_Values_ApiModel.FromModel(value.CollectGroupID),
                Name = value.Name,
                GroupTypeName = groupTypeName
            };
        }

        /// <summary>
        /// An unrecognised or empty GroupTypeName falls back to CollectGroupType.DEFAULT. Every
        /// recognised name produces the default priority.
        /// </summary>
        private Definition.CollectGroupType GetCollectGroupType() =>
            GroupTypeName switch
            {
                _FULL_COLLECT => new Definition.CollectGroupType.FullCollect(Definition.CollectGroupTypePriority.DEFAULT),
                _WALK => new Definition.CollectGroupType.Walk(Definition.CollectGroupTypePriority.DEFAULT),
                _PARTIAL_COLLECT_HARDWARE_ALERT => new Definition.CollectGroupType.PartialCollect.HardwareAlert(Definition.CollectGroupTypePriority.DEFAULT),
                _PARTIAL_COLLECT_COUNTERS => new Definition.CollectGroupType.PartialCollect.Counters(Definition.CollectGroupTypePriority.DEFAULT),
                _PARTIAL_COLLECT_SUPPLIES => new Definition.CollectGroupType.PartialCollect.Supplies(Definition.CollectGroupTypePriority.DEFAULT),
                _PARTIAL_COLLECT_CONDITIONAL => new Definition.CollectGroupType.PartialCollect.ConditionalCollect(Definition.CollectGroupTypePriority.DEFAULT),
                _ => Definition.CollectGroupType.DEFAULT,
            };

        public override string ToString() => $"{Name} [{GroupTypeName}, {GroupID.Value}]";
    }
}
