/*
 * Describes one installed product and adds extensions to compare, copy and locate it. NeedsUpdate
 * and Update cover the same six fields, so after Update the old detail no longer needs an update
 * against the new one. Product is neither compared nor copied. FullPathServiceExe joins the folder
 * and the executable name.
 */
using PELDARIX.Common.Enums;
using PELDARIX.Common;
using PELDARIX.OEM;
using System;
using System.IO;

namespace PELDARIX.Edge.Install.Definitions.Configuration
{
    public static class InstallDetailExtensions
    {
        public static bool NeedsUpdate(this InstallDetail o, InstallDetail newInstallDetail)
        {
            // Strings compare by value, and System.Version's != compares version numbers. So a
            // detail that differs only in Product returns false.
            return o.Folder != newInstallDetail.Folder ||
                o.ServiceExe != newInstallDetail.ServiceExe ||
                o.ServiceName != newInstallDetail.ServiceName ||
                o.Version != newInstallDetail.Version ||
                o.BuildRID != newInstallDetail.BuildRID ||
                o.Oem != newInstallDetail.Oem;
        }

        public static void Update(this InstallDetail o, InstallDetail newInstallDetail)
        {
            o.Folder = newInstallDetail.Folder;
            o.ServiceExe = newInstallDetail.ServiceExe;
            o.ServiceName = newInstallDetail.ServiceName;
            o.Version = newInstallDetail.Version;
            o.BuildRID = newInstallDetail.BuildRID;
            o.Oem = newInstallDetail.Oem;
        }

        public static string FullPathServiceExe(this InstallDetail o)
        {
            // Path.Combine returns ServiceExe alone if it is rooted; otherwise Folder "/opt/app"
            // with ServiceExe "svc" gives "/opt/app/svc".
            return Path.Combine(o.Folder, o.ServiceExe);
        }
    }

    public class InstallDetail
    {
        public ProductType_Values Product { get; set; }

        public string Folder { get; set; } = String.Empty;

        public string ServiceName { get; set; } = String.Empty;

        public string ServiceExe { get; set; } = String.Empty;

        public System.Version Version { get; set; } = new System.Version(0, 0, 0, 0);

        public string BuildRID { get; set; } = "Portable";

        public OEMEnum Oem { get; set; }

        public override string ToString()
        {
            return $"{Product.ToString()}, ServiceName: {ServiceName}, ServiceExe: {ServiceExe}, Folder: {Folder}, Version: {Version}, BuildRID: {BuildRID}, Oem: {Oem}";
        }
    }
}
