/*
 * Wraps a Guid in a struct whose implicit conversions let a plain Guid and this wrapper stand in
 * for each other.
 */
using System;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public struct Dca_Values_ApiModel
    {
        public Guid Value { get; set; }

        public static implicit operator Dca_Values_ApiModel(Guid guid)
        {
            return new Dca_Values_ApiModel
            {
                Value = guid
            };
        }

        public static implicit operator Guid(Dca_Values_ApiModel dcaID)
        {
            return dcaID.Value;
        }
    }
}
