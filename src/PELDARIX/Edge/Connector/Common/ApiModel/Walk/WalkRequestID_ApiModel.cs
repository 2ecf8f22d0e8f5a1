/*
 * Wraps a walk request's Guid for transport, copying Value into and out of WalkRequestID in both
 * directions.
 */
using PELDARIX.Edge.Connector.Common.Walk;
using System;


namespace PELDARIX.Edge.Connector.Common.ApiModel.Walk
{
    public class WalkRequestID_ApiModel
    {
        public WalkRequestID ToModel()
        {
            return new WalkRequestID(this.Value);
        }

        public static WalkRequestID_ApiModel FromModel(WalkRequestID value)
        {
            return new WalkRequestID_ApiModel { Value = value.Value };
        }

        public Guid Value { get; set; } = Guid.Empty;
    }
}
