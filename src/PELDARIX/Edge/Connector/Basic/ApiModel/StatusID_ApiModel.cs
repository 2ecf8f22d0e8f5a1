/*
 * Carries a status identifier as a Guid for the API, wrapping it in or reading it from StatusID;
 * an unset value stays Guid.Empty.
 */
using PELDARIX.Common;
using System;

namespace PELDARIX.Edge.Connector.Basic.ApiModel
{
    public class StatusID_ApiModel
    {
        public Guid Value { get; set; } = Guid.Empty;

        public StatusID ToModel()
        {
            return new StatusID(this.Value);
        }

        public static StatusID_ApiModel FromModel(StatusID value)
        {
            return new StatusID_ApiModel { Value= value.Value };
        }
    }
}
