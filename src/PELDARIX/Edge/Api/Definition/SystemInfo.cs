/*
 * Combines the runtime, OS version, bitness and host network parts into one immutable value, which
 * DcaInfo holds. Its Equals and GetHashCode delegate to each part's own, so equality runs down
 * through every nested type.
 */
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Api.Definition
{
    public sealed class SystemInfo : IEquatable<SystemInfo>
    {

        /// <summary>
        /// Any part may be null, since nothing is checked here.
        /// </summary>
        public SystemInfo(NetCoreInfo netCoreInfo,
            OSVersionInfo oSVersionInfo,
            BitnessInfo bitnessInfo,
            HostNetworkSettings hostNetworkSettings)
        {
            NetCoreInfo = netCoreInfo;
            OSVersionInfo = oSVersionInfo;
            BitnessInfo = bitnessInfo;
            HostNetworkSettings = hostNetworkSettings;
        }

      
        public NetCoreInfo NetCoreInfo { get; }
        public OSVersionInfo OSVersionInfo { get; }
        public BitnessInfo BitnessInfo { get; }
        public HostNetworkSettings HostNetworkSettings { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as SystemInfo);
        }

        public bool Equals(SystemInfo other)
        {
            // EqualityComparer.Default makes a pair of null parts equal and a single null part
            // unequal before it calls that part's Equals.
            return other != null &&
                   EqualityComparer<NetCoreInfo>.Default.Equals(NetCoreInfo, other.NetCoreInfo) &&
                   EqualityComparer<OSVersionInfo>.Default.Equals(OSVersionInfo, other.OSVersionInfo) &&
                   EqualityComparer<BitnessInfo>.Default.Equals(BitnessInfo, other.BitnessInfo) &&
                   EqualityComparer<HostNetworkSettings>.Default.Equals(HostNetworkSettings, other.HostNetworkSettings);
        }

        /// <summary>
        /// HashCode.Combine hashes a null part as 0 and uses a per-process seed, so equal values
        /// hash equally within one process, but the numbers differ between runs.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(NetCoreInfo, OSVersionInfo, BitnessInfo, HostNetworkSettings);
        }

        public static bool operator ==(SystemInfo left, SystemInfo right)
        {
            return EqualityComparer<SystemInfo>.Default.Equals(left, right);
        }

        public static bool operator !=(SystemInfo left, SystemInfo right)
        {
            return !(left == right);
        }
    }
}
