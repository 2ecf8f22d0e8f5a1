/*
 * Groups product versions by release type and runtime identifier; these entries fill
 * GetAllLatestVersionsResponse.
 */
using PELDARIX.ClientStore.Enums;
using System.Collections.Generic;

namespace PELDARIX.Edge.Update.Api.Definition
{
    public class LatestVersionInfo
    {
        public ReleaseType_Values ReleaseType { get; set; }
        /// <summary>
        /// Runtime identifier, the value the request classes log as RID.
        /// </summary>
        public string RID { get; set; } = string.Empty;
        public List<ProductVersion> Products { get; set; } = new List<ProductVersion>();
    }
}
