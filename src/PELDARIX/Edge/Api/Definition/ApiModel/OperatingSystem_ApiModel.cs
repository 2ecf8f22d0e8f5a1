/*
 * Carries a platform code plus service pack and version text, and converts them to and from the
 * OperatingSystem model.
 */
using System;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class OperatingSystem_ApiModel
    {
        /// <summary>
        /// Starts at 0 until set.
        /// </summary>
        public int Platform { get; set; } = default!;
        public string ServicePack { get; set; } = string.Empty;
        public string Version { get; set; } = string.Empty;
        public string VersionString { get; set; } = string.Empty;

        public OperatingSystem ToModel()
        {
            return new OperatingSystem(Platform, ServicePack, Version, VersionString);
        }

        public static OperatingSystem_ApiModel FromModel(OperatingSystem value)
        {
            return new OperatingSystem_ApiModel
            {
                Platform = value.Platform,
                ServicePack = value.ServicePack,
                Version = value.Version.ToString(),
                VersionString = value.VersionString
            };
        }
    }
}
