/*
 * Root settings under the "InstallConfig" section: API client settings, endpoint addresses and the
 * install list. All start non-null, and the list starts empty.
 */
using System.Collections.Generic;

namespace PELDARIX.Edge.Install.Definitions.Configuration
{
    public class InstallConfig
    {
        public static string SectionName = "InstallConfig";

        public ApiClientConfig ApiClient { get; set; } = new ApiClientConfig();

        public ApiEndpointConfig ApiEndpoint { get; set; } = new ApiEndpointConfig();

        public List<InstallDetail> Installs { get; set; } = new List<InstallDetail>();
    }
}
