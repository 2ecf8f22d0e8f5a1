/*
 * Converts status-query requests and responses between their API shapes and domain models, in both
 * directions. ToModel builds the domain object from the API one, and the static FromModel builds
 * the API object back from the domain one, with each nested part handled by its own converter.
 */
using System.Collections.Generic;
using System.Linq;
using PELDARIX.Common;
using PELDARIX.Edge.Connector.Basic.ApiModel;
using PELDARIX.Edge.Status.Definition.ApiModel;

namespace PELDARIX.Edge.Status.Api.Definition.ApiModel
{
    public class GetStatusResponse_ApiModel
    {
        public List<EdgeStatus_ApiModel> Statuses { get; set; } = new List<EdgeStatus_ApiModel>();

        public GetStatusResponse ToModel()
        {
            // Maps each entry in order, so an empty list gives an empty response list; the default
            // empty list keeps ToModel working when no statuses were set.
            return new GetStatusResponse(Statuses.Select(p => p.ToModel()).ToList());
        }

        public static GetStatusResponse_ApiModel FromModel(GetStatusResponse value)
        {
            return new GetStatusResponse_ApiModel
            {
                Statuses = value.Statuses.Select(p => EdgeStatus_ApiModel.FromModel(p)).ToList(),
            };
        }
    }
  
    public class GetStatusRequest_ApiModel
    {
        public DcaIdentifiers_ApiModel DcaIdentifiers { get; set; } = new DcaIdentifiers_ApiModel();

        public ProductTypeID_ApiModel ProductTypeID { get; set; } = new ProductTypeID_ApiModel();

        public StatusID_ApiModel StatusID { get; set; }

        public GetStatusRequest ToModel()
        {
            return new GetStatusRequest(
                DcaIdentifiers.ToModel(),
                ProductTypeID.ToModel(),
                StatusID?.ToModel());
        }

        public static GetStatusRequest_ApiModel FromModel(GetStatusRequest value)
        {
            return new GetStatusRequest_ApiModel
            {
                DcaIdentifiers = DcaIdentifiers_ApiModel.FromModel(value.DcaIdentifiers),
                ProductTypeID = ProductTypeID_ApiModel.FromModel(value.ProductTypeID),
                StatusID = value.StatusID == null ? null : StatusID_ApiModel.FromModel(value.StatusID.Value),
            };
        }
    }
}
