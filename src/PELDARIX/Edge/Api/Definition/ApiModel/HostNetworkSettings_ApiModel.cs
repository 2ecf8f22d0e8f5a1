/*
 * Carries a host's name, its IPv4, IPv6 and link-local IPv6 text, and its per-connection settings.
 * It converts these to and from HostNetworkSettings, passing each connection through
 * NetworkConnectionSetting_ApiModel.
 */
using System.Collections.Generic;
using System.Linq;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class HostNetworkSettings_ApiModel
    {
        public string Hostname { get; set; } = string.Empty!;
        public string Ipv4 { get; set; } = string.Empty!;
        public string Ipv6 { get; set; } = string.Empty!;
        public string Ipv6LinkLocal { get; set; } = string.Empty!;

        public List<NetworkConnectionSetting_ApiModel> NetworkConnectionSettings { get; set; } = new List<NetworkConnectionSetting_ApiModel>();

        public HostNetworkSettings ToModel()
        {
            // Connections keep their list order.
            return new HostNetworkSettings(Hostname, Ipv4, Ipv6, Ipv6LinkLocal, NetworkConnectionSettings.Select(p => p.ToModel()).ToList());
        }

        /// <summary>
        /// Unlike the other FromModel methods in these files, a null input returns null instead of
        /// a new object. A non-null input with a null connection list makes Select throw.
        /// </summary>
        public static HostNetworkSettings_ApiModel? FromModel(HostNetworkSettings? value)
        {
            if (value != null)
            {
                return new HostNetworkSettings_ApiModel
                {
                    Hostname = value.Hostname,
                    Ipv4 = value.Ipv4,
                    Ipv6 = value.Ipv6,
                    Ipv6LinkLocal = value.Ipv6LinkLocal,
                    NetworkConnectionSettings = value.NetworkConnectionSettings.Select(p => NetworkConnectionSetting_ApiModel.FromModel(p)).ToList()
                };
            }
            else
            {
                return null;
            }
        }
    }
}
