#nullable enable

using PELDARIX.Common.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    /// <summary> API Model version to passes Product version information between Server and Client. </summary>
    public class ProductVersionInfo_ApiModel : IEquatable<ProductVersionInfo_ApiModel?>
    {
        // Properties
        /// <summary> Product type of the product. </summary>
        [Required]
        public ProductType_Values ProductType { get; set; }
        /// <summary> Version string of the product. </summary>
        [Required]
        public string Version { get; set; } = String.Empty;
        /// <summary> Related commit (SHA), on which the product is built. </summary>
        [Required]
        public string BuildRID { get; set; } = String.Empty;

        /// <summary>
        /// Provides a converter from the API model to the Pure model.
        /// </summary>
        public ProductVersionInfo ToModel()
        {
            return new ProductVersionInfo(ProductType, Version, BuildRID);
        }

        /// <summary>
        /// Provides a converter from the Pure modele to the API model.
        /// </summary>
        public static ProductVersionInfo_ApiModel FromModel(ProductVersionInfo value)
        {
            // A null value throws here.
            return new ProductVersionInfo_ApiModel()
            {
                ProductType = value.ProductType,
                Version = value.Version,
                BuildRID = value.BuildRID
            };
        }

        public override bool Equals(object? obj)
        {
            // Any other type, or null, becomes null here and compares unequal.
            return Equals(obj as ProductVersionInfo_ApiModel);
        }

        public bool Equals(ProductVersionInfo_ApiModel? other)
        {
            // The null test runs through the overloaded operators into EqualityComparer, which
            // checks null itself before calling Equals, so a null other gives false. Strings
            // compare ordinally and case-sensitively, so "1.2" and "1.2.0" count as different.
            return other != null &&
                   ProductType == other.ProductType &&
                   Version == other.Version &&
                   BuildRID == other.BuildRID;
        }

        public override int GetHashCode()
        {
            // Hash the same three values that Equals compares, and keep both in step.
            // HashCode.Combine is seeded per process, so never store or send this value.
            return HashCode.Combine(ProductType, Version, BuildRID);
        }

        public static bool operator ==(ProductVersionInfo_ApiModel? left, ProductVersionInfo_ApiModel? right)
        {
            return EqualityComparer<ProductVersionInfo_ApiModel>.Default.Equals(left, right);
        }

        public static bool operator !=(ProductVersionInfo_ApiModel? left, ProductVersionInfo_ApiModel? right)
        {
            return !(left == right);
        }


    }
}
