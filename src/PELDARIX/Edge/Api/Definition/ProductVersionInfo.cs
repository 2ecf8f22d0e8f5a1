/*
 * Records one product's type, version string and build RID as an immutable value with member-wise
 * equality. DcaInfo keeps a list of these.
 */
using PELDARIX.Common.Enums;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Api.Definition
{
    public sealed class ProductVersionInfo : IEquatable<ProductVersionInfo>
    {
        /// <summary>
        /// Values are stored as given. Nothing checks that version parses or that productType is a
        /// defined ProductType_Values member.
        /// </summary>
        public ProductVersionInfo(ProductType_Values productType, string version, string buildRID)
        {
            ProductType = productType;
            Version = version;
            BuildRID = buildRID;
        }

        public ProductType_Values ProductType { get; }
        public string Version { get; }
        public string BuildRID { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as ProductVersionInfo);
        }

        public bool Equals(ProductVersionInfo other)
        {
            // ProductType is compared as an enum value and the two strings ordinally, so "1.0" and
            // "1.0.0" count as different versions.
            return other != null &&
                   ProductType == other.ProductType &&
                   Version == other.Version &&
                   BuildRID == other.BuildRID;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(ProductType, Version, BuildRID);
        }

        public static bool operator ==(ProductVersionInfo left, ProductVersionInfo right)
        {
            return EqualityComparer<ProductVersionInfo>.Default.Equals(left, right);
        }

        public static bool operator !=(ProductVersionInfo left, ProductVersionInfo right)
        {
            return !(left == right);
        }
    }
}
