/*
 * Carries runtime and framework build details as text and converts them to and from NetCoreInfo.
 */
using System.Runtime.Versioning;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class NetCoreInfo_ApiModel
    {
        public string EnvironmentVersion { get; set; } = string.Empty;
        public string FrameworkDescription { get; set; } = string.Empty;
        public string RID { get; set; } = string.Empty;
        public string CoreCLRBuild { get; set; } = string.Empty;
        public string CoreCLRHash { get; set; } = string.Empty;
        public string CoreFXBuild { get; set; } = string.Empty;
        public string CoreFXHash { get; set; } = string.Empty;

        public static NetCoreInfo_ApiModel FromModel(NetCoreInfo value)
        {
            return new NetCoreInfo_ApiModel
            {
                EnvironmentVersion = value.EnvironmentVersion.ToString(),
                FrameworkDescription = value.FrameworkDescription,
                RID = value.RID,
                CoreCLRBuild = value.CoreCLRBuild,
                CoreCLRHash = value.CoreCLRHash,
                CoreFXBuild = value.CoreFXBuild,
                CoreFXHash = value.CoreFXHash
            };
        }

        public NetCoreInfo ToModel()
        {
            // All seven arguments are strings passed in constructor order, so swapping two would
            // still compile but would corrupt the model.
            return new NetCoreInfo(EnvironmentVersion, FrameworkDescription, RID, CoreCLRBuild, CoreCLRHash, CoreFXBuild, CoreFXHash);
        }
    }

}
