/*
 * Describes one network connection (name, description, address, mask, hardware address, speed and
 * three enum codes) as an immutable value with member-wise equality. The first constructor copies
 * a HostIpHelper.NetworkConnectionSetting, casting its address family, interface type and
 * operational status to int, and chains to the second. HostNetworkSettings builds one of these per
 * connection for its list.
 */
using WELTERIX.Tools.Ip;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Api.Definition
{
    public sealed class NetworkConnectionSetting : IEquatable<NetworkConnectionSetting>
    {
        /// <summary>
        /// Casting the three enums to int keeps the HostIpHelper enum types out of this type. The
        /// codes are stored unchanged, with no range check.
        /// </summary>
        public NetworkConnectionSetting(HostIpHelper.NetworkConnectionSetting value) : this(
            value.Name,
            value.Description,
            value.Address,
            value.Mask,
            (int)value.AddressFamily,
            value.PhysicalAddress,
            value.Speed,
            (int)value.NetworkInterfaceType,
            (int)value.OperationalStatus)
        {

        }

        /// <summary>
        /// Speed is a long and is copied as is. The other numeric parameters are the int codes
        /// produced by the first constructor or passed in directly.
        /// </summary>
        public NetworkConnectionSetting(string name, string description, string address, string mask, int addressFamily, string physicalAddress, long speed, int networkInterfaceType, int operationalStatus)
        {
            Name = name;
            Description = description;
            Address = address;
            Mask = mask;
            AddressFamily = addressFamily;
            PhysicalAddress = physicalAddress;
            Speed = speed;
            NetworkInterfaceType = networkInterfaceType;
            OperationalStatus = operationalStatus;
        }

        public string Name { get; }
        public string Description { get; }
        public string Address { get; }
        public string Mask { get; }
        public int AddressFamily { get; }
        public string PhysicalAddress { get; }
        public long Speed { get; }
        public int NetworkInterfaceType { get; }
        public int OperationalStatus { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as NetworkConnectionSetting);
        }

        public bool Equals(NetworkConnectionSetting other)
        {
            // All nine fields take part here, Mask included.
            return other != null &&
                   Name == other.Name &&
                   Description == other.Description &&
                   Address == other.Address &&
                   Mask == other.Mask &&
                   AddressFamily == other.AddressFamily &&
                   PhysicalAddress == other.PhysicalAddress &&
                   Speed == other.Speed &&
                   NetworkInterfaceType == other.NetworkInterfaceType &&
                   OperationalStatus == other.OperationalStatus;
        }

        /// <summary>
        /// Two settings that differ only in Mask get the same hash and are told apart only by
        /// Equals, which still keeps equal objects hashing equally.
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes eight of the nine fields that Equals compares, all but Mask. HashCode.Combine
            // takes at most eight values, so this call is at its limit.
            return HashCode.Combine(Name, Description, Address, AddressFamily, PhysicalAddress, Speed, NetworkInterfaceType, OperationalStatus);
        }

        public static bool operator ==(NetworkConnectionSetting left, NetworkConnectionSetting right)
        {
            return EqualityComparer<NetworkConnectionSetting>.Default.Equals(left, right);
        }

        public static bool operator !=(NetworkConnectionSetting left, NetworkConnectionSetting right)
        {
            return !(left == right);
        }
    }
}
