/*
 * Holds seven strings (environment version, framework description, RID, and the CoreCLR and CoreFX
 * build and hash values) as an immutable value with member-wise equality. The first constructor
 * copies a WELTERIX.Tools.SystemInfo.NetCoreInfo, turning its EnvironmentVersion into a string,
 * and chains to the second. SystemInfo holds the result as one of its parts.
 */
using System;
using System.Collections.Generic;
using WELTERIX.Tools.SystemInfo;

namespace PELDARIX.Edge.Api.Definition
{

    public sealed class NetCoreInfo : IEquatable<NetCoreInfo>
    {
        /// <summary>
        /// The source type is fully qualified because, inside this namespace, the simple name
        /// NetCoreInfo means this class. EnvironmentVersion is stored through ToString so that
        /// every field is a plain string.
        /// </summary>
        public NetCoreInfo(WELTERIX.Tools.SystemInfo.NetCoreInfo value) : this(
            value.EnvironmentVersion.ToString(),
            value.FrameworkDescription,
            value.RID,
            value.CoreCLRBuild,
            value.CoreCLRHash,
            value.CoreFXBuild,
            value.CoreFXHash)
        {
        }

        public NetCoreInfo(string environmentVersion, string frameworkDescription, string rID, string coreCLRBuild, string coreCLRHash, string coreFXBuild, string coreFXHash)
        {
            EnvironmentVersion = environmentVersion;
            FrameworkDescription = frameworkDescription;
            RID = rID;
            CoreCLRBuild = coreCLRBuild;
            CoreCLRHash = coreCLRHash;
            CoreFXBuild = coreFXBuild;
            CoreFXHash = coreFXHash;
        }

        public string EnvironmentVersion { get; }
        public string FrameworkDescription { get; }
        public string RID { get; }
        public string CoreCLRBuild { get; }
        public string CoreCLRHash { get; }
        public string CoreFXBuild { get; }
        public string CoreFXHash { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as NetCoreInfo);
        }

        public bool Equals(NetCoreInfo other)
        {
            // All seven fields must match exactly. String == is ordinal, and two nulls compare
            // equal.
            return other != null &&
                EnvironmentVersion == other.EnvironmentVersion &&
                FrameworkDescription == other.FrameworkDescription &&
                RID == other.RID &&
                CoreCLRBuild == other.CoreCLRBuild &&
                CoreCLRHash == other.CoreCLRHash &&
                CoreFXBuild == other.CoreFXBuild &&
                CoreFXHash == other.CoreFXHash;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(
                EnvironmentVersion,
                FrameworkDescription,
                RID,
                CoreCLRBuild,
                CoreCLRHash,
                CoreFXBuild,
                CoreFXHash);
        }

        /// <summary>
        /// EqualityComparer.Default returns true for two nulls and false for one, and otherwise
        /// defers to Equals(NetCoreInfo).
        /// </summary>
        public static bool operator ==(NetCoreInfo left, NetCoreInfo right) => EqualityComparer<NetCoreInfo>.Default.Equals(left, right);
        public static bool operator !=(NetCoreInfo left, NetCoreInfo right) => !(left == right);
    }
}
