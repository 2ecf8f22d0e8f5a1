/*
 * Mirrors the logger's put-log request model with settable, defaulted properties. It converts to
 * that model through its constructor and back field by field, with the nested identifiers going
 * through their own ToModel and FromModel.
 */
using PELDARIX.Common.Enums;
using Model = PELDARIX.Edge.Api.Logger.Definition.PutDcaLogRequest;
using PELDARIX.Edge.Connector.Basic.ApiModel;
using System;

namespace PELDARIX.Edge.Api.Logger.Definition.ApiModel
{
    public class PutDcaLogRequest
    {
        public DcaIdentifiers_ApiModel DcaIdentifiers { get; set; } = new DcaIdentifiers_ApiModel();

        /// <summary>
        /// Left as Guid.Empty unless assigned.
        /// </summary>
        public Guid RequestID { get; set; } = Guid.Empty;

        public ProductType_Values ProductType { get; set; }

        public string Zippedlogs { get; set; }

        public Model ToModel()
        {
            // DcaIdentifiers starts non-null, but if it is set to null this call throws
            // NullReferenceException.
            return new Model(
                DcaIdentifiers.ToModel(),
                RequestID,
                ProductType,
                Zippedlogs
                );
        }

        public static PutDcaLogRequest FromModel(Model value)
        {
            return new PutDcaLogRequest
            {
                DcaIdentifiers = DcaIdentifiers_ApiModel.FromModel(value.DcaIdentifiers),
                RequestID = value.RequestID,
                ProductType = value.ProductType,
                Zippedlogs = value.Zippedlogs
            };
        }
    }
}
