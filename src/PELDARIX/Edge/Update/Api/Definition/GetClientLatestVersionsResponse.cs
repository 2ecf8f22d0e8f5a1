/*
 * Response pairing one release type with its product versions; Products starts as an empty list
 * rather than null.
 */
using PELDARIX.ClientStore.Enums;
using System.Collections.Generic;

namespace PELDARIX.Edge.Update.Api.Definition
{
    public class GetClientLatestVersionsResponse
    {
        public ReleaseType_Values ReleaseType { get; set; }
        public List<ProductVersion> Products { get; set; } = new List<ProductVersion>();
    }
}
