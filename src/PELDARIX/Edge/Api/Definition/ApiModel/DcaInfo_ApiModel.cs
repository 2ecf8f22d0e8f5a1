/*
 * Bundles identifiers, system information and a list of product versions for API transport. It
 * converts the whole tree to and from DcaInfo by calling each child's own ToModel or FromModel.
 */
using PELDARIX.Edge.Connector.Basic.ApiModel;
using System.Linq;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class DcaInfo_ApiModel
    {
        public DcaIdentifiers_ApiModel DcaIdentifiers { get; set; } = new DcaIdentifiers_ApiModel();
        public SystemInfo_ApiModel SystemInfo { get; set; } = new SystemInfo_ApiModel();
        public System.Collections.Generic.List<ProductVersionInfo_ApiModel> ProductVersions { get; set; } = new System.Collections.Generic.List<ProductVersionInfo_ApiModel>();

        public DcaInfo ToModel()
        {
            // Product versions are converted in list order. ProductVersions must not be null,
            // since Select throws on a null source.
            return new DcaInfo(DcaIdentifiers.ToModel(), SystemInfo.ToModel(), ProductVersions.Select(p => p.ToModel()).ToList());
        }

        public static DcaInfo_ApiModel FromModel(DcaInfo value)
        {
            return new DcaInfo_ApiModel
            {
                DcaIdentifiers = DcaIdentifiers_ApiModel.FromModel(value.DcaIdentifiers),
                SystemInfo = SystemInfo_ApiModel.FromModel(value.SystemInfo),
                ProductVersions = value.ProductVersions.Select(p => ProductVersionInfo_ApiModel.FromModel(p)).ToList()
            };
        }
    }
}
