/*
 * Immutable counterpart of InstallDetail: the constructor sets six get-only properties once, and
 * there is no Oem. ToString lists the fields in the same order as InstallDetail's ToString.
 */
using PELDARIX.Common.Enums;
using System;

namespace PELDARIX.Edge.Install.Definitions.Configuration
{
    public class InstallDetail2
    {
        /// <summary>
        /// No argument is checked, so a null string or version passes through and appears as empty
        /// text in ToString.
        /// </summary>
        public InstallDetail2(ProductType_Values product, string folder, string serviceName, string serviceExe, System.Version version, string buildRID)
        {
            Product = product;
            Folder = folder;
            ServiceName = serviceName;
            ServiceExe = serviceExe;
            Version = version;
            BuildRID = buildRID;
        }

        public ProductType_Values Product { get; }

        public string Folder { get; }

        public string ServiceName { get; }

        public string ServiceExe { get; }

        public System.Version Version { get; }

        public string BuildRID { get; }

        public override string ToString()
        {
            return $"{Product.ToString()}, ServiceName: {ServiceName}, ServiceExe: {ServiceExe}, Folder: {Folder}, Version: {Version}, BuidRID: {BuildRID}";
        }
    }
}
