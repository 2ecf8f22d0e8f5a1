/*
 * Carries a Guid for the API and wraps it in, or reads it back from, the DcaInstanceID model; it
 * defaults to Guid.Empty.
 */
using PELDARIX.Common;
using System;

namespace PELDARIX.Edge.Connector.Basic.ApiModel
{
    public class DcaInstanceID_ApiModel
    {
        public Guid Value { get; set; } = Guid.Empty;

        public DcaInstanceID ToModel()
        {
            return new DcaInstanceID(this.Value);
        }

        public static DcaInstanceID_ApiModel FromModel(DcaInstanceID value)
        {
            return new DcaInstanceID_ApiModel{Value = value.Value };
        }
    }
}
