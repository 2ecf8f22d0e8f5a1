/*
 * Bundles a DcaIdentifiers value, a SystemInfo snapshot and a list of ProductVersionInfo entries
 * into one immutable value, which PutDcaInfoRequest carries. Equality reaches down through
 * SystemInfo into each nested type, so two DcaInfo objects match only when each of the three parts
 * compares equal.
 */
using System;
using System.Collections.Generic;
using PELDARIX.Edge.Api.Definition;
using PELDARIX.Edge.Connector.Basic;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Api.Definition
{
    public sealed class DcaInfo : IEquatable<DcaInfo>
    {
        public DcaInfo(DcaIdentifiers dcaIdentifiers,
            SystemInfo systemInfo,
            List<ProductVersionInfo> productVersions)
        {
            DcaIdentifiers = dcaIdentifiers;
            SystemInfo = systemInfo;
            // The caller's List is cast to ListCollection, the type the property exposes.
            ProductVersions = (ListCollection<ProductVersionInfo>)productVersions;
        }

        public DcaIdentifiers DcaIdentifiers { get; }
        public SystemInfo SystemInfo { get; }

        public ListCollection<ProductVersionInfo> ProductVersions { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as DcaInfo);
        }

        public bool Equals(DcaInfo other)
        {
            // DcaIdentifiers is compared by its own Equals. The other two parts go through
            // EqualityComparer.Default, which treats two null members as equal.
            return other != null &&
                   DcaIdentifiers.Equals(other.DcaIdentifiers) &&
                   EqualityComparer<SystemInfo>.Default.Equals(SystemInfo, other.SystemInfo) &&
                   EqualityComparer<ListCollection<ProductVersionInfo>>.Default.Equals(ProductVersions, other.ProductVersions);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(DcaIdentifiers, SystemInfo, ProductVersions);
        }

        public static bool operator ==(DcaInfo left, DcaInfo right)
        {
            return EqualityComparer<DcaInfo>.Default.Equals(left, right);
        }

        public static bool operator !=(DcaInfo left, DcaInfo right)
        {
            return !(left == right);
        }
    }
}
