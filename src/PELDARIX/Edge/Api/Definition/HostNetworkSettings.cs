/*
 * Holds a host name, three address strings and the host's connection list as an immutable value
 * with member-wise equality. The first constructor copies a HostIpHelper.HostNetworkSettings by
 * converting each of its connections into a NetworkConnectionSetting, then chains to the second
 * constructor, which stores the values. SystemInfo holds the result as one of its parts.
 */
using WELTERIX.Tools.Ip;
using System;
using System.Collections.Generic;
using WELTERIX.Tools.Collections;
using System.Linq;
namespace PELDARIX.Edge.Api.Definition
{
    public sealed class HostNetworkSettings : IEquatable<HostNetworkSettings>
    {
        /// <summary>
        /// Select keeps the source order, so connection N of the input becomes entry N of the list.
        /// An empty input gives an empty list, and a null input makes Select throw
        /// ArgumentNullException.
        /// </summary>
        public HostNetworkSettings(HostIpHelper.HostNetworkSettings value) : this(
            value.Hostname,
            value.Ipv4,
            value.Ipv6,
            value.Ipv6LinkLocal,
            value.NetworkConnectionSettings.Select(p => new NetworkConnectionSetting(p)).ToList())
        {
        }

        public HostNetworkSettings(string hostname, string ipv4, string ipv6, string ipv6LinkLocal, List<NetworkConnectionSetting> networkConnectionSettings)
        {
            Hostname = hostname;
            Ipv4 = ipv4;
            Ipv6 = ipv6;
            Ipv6LinkLocal = ipv6LinkLocal;
            NetworkConnectionSettings = (ListCollection<NetworkConnectionSetting>)networkConnectionSettings;
        }

        public string Hostname { get; }
        public string Ipv4 { get; }
        public string Ipv6 { get; }
        public string Ipv6LinkLocal { get; }
        public ListCollection<NetworkConnectionSetting> NetworkConnectionSettings { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as HostNetworkSettings);
        }

        public bool Equals(HostNetworkSettings other)
        {
            // Strings are compared with ==, which is ordinal and case-sensitive, so "Host" and
            // "host" differ, while two nulls are equal.
            return other != null &&
                   Hostname == other.Hostname &&
                   Ipv4 == other.Ipv4 &&
                   Ipv6 == other.Ipv6 &&
                   Ipv6LinkLocal == other.Ipv6LinkLocal &&
                   EqualityComparer<ListCollection<NetworkConnectionSetting>>.Default.Equals(NetworkConnectionSettings, other.NetworkConnectionSettings);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Hostname, Ipv4, Ipv6, Ipv6LinkLocal, NetworkConnectionSettings);
        }

        public static bool operator ==(HostNetworkSettings left, HostNetworkSettings right)
        {
            return EqualityComparer<HostNetworkSettings>.Default.Equals(left, right);
        }

        public static bool operator !=(HostNetworkSettings left, HostNetworkSettings right)
        {
            return !(left == right);
        }
    }
}
