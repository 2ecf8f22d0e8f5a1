/*
 * Wraps a Guid in a mutable struct for the API layer and converts it to and from the domain
 * CollectGroup_Values by copying Value.
 */
using System;

using Definition = PELDARIX.Edge.Collector.Definition;

namespace PELDARIX.Edge.Collector.ApiModel
{
    public struct CollectGroup_Values_ApiModel
    {
        public Guid Value { get; set; }

        public Definition.CollectGroup_Values ToModel() =>
            new Definition.CollectGroup_Values(Value);

        public static CollectGroup_Values_ApiModel FromModel(Definition.CollectGroup_Values value) =>
            new CollectGroup_Values_ApiModel
            {
                Value = value.Value,
            };
    }
}
