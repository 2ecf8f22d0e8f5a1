/*
 * Holds the API body for updating an edge request: its id, status and sub-status values, creation
 * time, comment and Dca identifiers. Neither class here maps to a domain model, and the response
 * has no fields.
 */
using System;
using PELDARIX.Edge.Connector.Basic.ApiModel;
using PELDARIX.Common.Enums;
using PELDARIX.Common;

namespace PELDARIX.Edge.Status.Api.Definition.ApiModel
{
    public class PutEdgeRequest_Request_ApiModel
    {
        public Guid EdgeRequestId { get; set; }
        public EdgeRequestStatus_Values StatusId { get; set; }
        public EdgeRequestSubStatus_Values SubStatusId { get; set; }
        public DateTime Created { get; set; }
        /// <summary>
        /// The comment and the identifiers start as empty values rather than null.
        /// </summary>
        public string Comment { get; set; } = string.Empty;    
        public DcaIdentifiers_ApiModel DcaIdentifiers { get; set; } = new DcaIdentifiers_ApiModel();     
    }
    public class PutEdgeRequest_Response_ApiModel
    {
    }
}
