/*
 * Response wrapping LatestVersionInfo entries; the list starts empty rather than null.
 */
using System.Collections.Generic;

namespace PELDARIX.Edge.Update.Api.Definition
{
    public class GetAllLatestVersionsResponse
    {
        public List<LatestVersionInfo> LatestVersions { get; set; } = new List<LatestVersionInfo>();
    }
}
