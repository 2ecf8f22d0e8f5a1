/*
 * Lists existing endpoints as plain strings, empty by default.
 */
using System.Collections.Generic;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class GetExistingEndpointsResponse_ApiModel
    {
        public List<string> ExistingEndpoints { get; set; } = new List<string>();
    }
}
