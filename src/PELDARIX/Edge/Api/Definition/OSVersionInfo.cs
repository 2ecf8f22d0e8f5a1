/*
 * Pairs an OS version, held as this namespace's OperatingSystem type, with a description string as
 * an immutable value with member-wise equality. SystemInfo holds it as one of its parts.
 */
using System;
using System.Collections.Generic;
using WELTERIX.Tools.SystemInfo;

namespace PELDARIX.Edge.Api.Definition
{
    public sealed class OSVersionInfo : IEquatable<OSVersionInfo>
    {
        /// <summary>
        /// In this namespace, OperatingSystem names the local class, so new OperatingSystem here
        /// converts value.OSVersion through that class's System.OperatingSystem constructor.
        /// </summary>
        public OSVersionInfo(WELTERIX.Tools.SystemInfo.OSVersionInfo value) : this(
            new OperatingSystem(value.OSVersion),
            value.OSDescription)
        { }

        public OSVersionInfo(OperatingSystem oSVersion, string oSDescription)
        {
            OSVersion = oSVersion;
            OSDescription = oSDescription;
        }

        public OperatingSystem OSVersion { get; }
        public string OSDescription { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as OSVersionInfo);
        }

        public bool Equals(OSVersionInfo other)
        {
            // OSVersion goes through EqualityComparer.Default, so two null versions count as
            // equal, and OSDescription uses ordinal ==.
            return other != null &&
                   EqualityComparer<OperatingSystem>.Default.Equals(OSVersion, other.OSVersion) &&
                   OSDescription == other.OSDescription;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(OSVersion, OSDescription);
        }

        public static bool operator ==(OSVersionInfo left, OSVersionInfo right)
        {
            return EqualityComparer<OSVersionInfo>.Default.Equals(left, right);
        }

        public static bool operator !=(OSVersionInfo left, OSVersionInfo right)
        {
            return !(left == right);
        }
    }
}
