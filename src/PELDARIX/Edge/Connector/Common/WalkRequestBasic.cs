/*
 * Pairs a target IP address with the identifiers of a walk request. Two requests are equal when
 * both the address and the identifiers are equal, and the hash combines the same two values.
 */
using System;
using System.Collections.Generic;
using System.Net;

using PELDARIX.Edge.Connector.Common.Walk;

namespace PELDARIX.Edge.Connector.Common
{
    public class WalkRequestBasic : IEquatable<WalkRequestBasic>
    {
        public WalkRequestBasic(IPAddress ipAddress, WalkIdentifiers walkIdentifiers)
        {
            this.IpAddress = ipAddress;
            this.WalkIdentifiers = walkIdentifiers;
        }

        public IPAddress IpAddress { get; }
        public WalkIdentifiers WalkIdentifiers { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as WalkRequestBasic);
        }

        /// <summary>
        /// IPAddress.Equals compares address values, so two separately parsed copies of the same
        /// address match. The identifiers are compared through WalkIdentifiers equality.
        /// </summary>
        public bool Equals(WalkRequestBasic other)
        {
            return other != null &&
                   EqualityComparer<IPAddress>.Default.Equals(IpAddress, other.IpAddress) &&
                   EqualityComparer<WalkIdentifiers>.Default.Equals(WalkIdentifiers, other.WalkIdentifiers);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(IpAddress, WalkIdentifiers);
        }

        /// <summary>
        /// EqualityComparer.Default handles nulls first. Two nulls are equal, and one null against
        /// a request is unequal.
        /// </summary>
        public static bool operator ==(WalkRequestBasic left, WalkRequestBasic right)
        {
            return EqualityComparer<WalkRequestBasic>.Default.Equals(left, right);
        }

        public static bool operator !=(WalkRequestBasic left, WalkRequestBasic right)
        {
            return !(left == right);
        }
    }
}
