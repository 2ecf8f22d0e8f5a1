/*
 * Flattens a System.OperatingSystem into a platform code and three strings, so it can be stored
 * and compared as an immutable value. OSVersionInfo holds one.
 */
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Api.Definition
{
    public sealed class OperatingSystem : IEquatable<OperatingSystem>
    {
        /// <summary>
        /// The parameter is fully qualified because, inside this namespace, OperatingSystem means
        /// this class. Platform is the PlatformID enum as an int, so Win32NT becomes 2 and Unix
        /// becomes 4. Version 10.0.19045.0 becomes the string "10.0.19045.0".
        /// </summary>
        public OperatingSystem(System.OperatingSystem value) : this(
            (int)value.Platform,
            value.ServicePack,
            value.Version.ToString(),
            value.VersionString)
        {
        }

        public OperatingSystem(int platform, string servicePack, string version, string versionString)
        {
            Platform = platform;
            ServicePack = servicePack;
            Version = version;
            VersionString = versionString;
        }
        public int Platform { get; }
        public string ServicePack { get; }
        public string Version { get; }
        public string VersionString { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as OperatingSystem);
        }

        public bool Equals(OperatingSystem other)
        {
            // Platform is compared as its int code and the three strings ordinally.
            return other != null &&
                   Platform == other.Platform &&
                   ServicePack == other.ServicePack &&
                   Version == other.Version &&
                   VersionString == other.VersionString;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Platform, ServicePack, Version, VersionString);
        }

        public static bool operator ==(OperatingSystem left, OperatingSystem right)
        {
            return EqualityComparer<OperatingSystem>.Default.Equals(left, right);
        }

        public static bool operator !=(OperatingSystem left, OperatingSystem right)
        {
            return !(left == right);
        }
    }
}
