/*
 * Lists existing endpoints as text, each with an optional protocol Guid, unlike the plain string
 * list in GetExistingEndpointsResponse_ApiModel.
 */
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class GetExistingEndpointsResponseV2_ApiModel
    {
        public class ExistingEndpoint
        {
            public string Endpoint { get; set; } = string.Empty;
            public Guid? ProtocolID { get; set; }
        }

        public List<ExistingEndpoint> ExistingEndpoints { get; set; } = new List<ExistingEndpoint>();
    }
}
