/*
 * Exposes a list of product type values for use by other installer code.
 */
namespace PELDARIX.Edge.Installer.Definitions
{
    using System.Collections.Generic;

    using PELDARIX.Common.Enums;

    public interface IProductListProvider
    {
        List<ProductType_Values> Products { get; }
    }
}
