/*
 * One product's version entry; Version is a string here rather than System.Version.
 */
using PELDARIX.Common.Enums;
using System;

namespace PELDARIX.Edge.Update.Api.Definition
{
    public class ProductVersion
    {
        public ProductType_Values ProductType { get; set; }
        public string Version { get; set; } = string.Empty;
        /// <summary>
        /// Nullable, so a missing release date is null, unlike the DateTime.MinValue default in
        /// GetLatestVersionDetailsResponse.
        /// </summary>
        public DateTime? ReleaseDate { get; set; }
    }
}
