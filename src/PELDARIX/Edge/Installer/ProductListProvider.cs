namespace PELDARIX.Edge.Installer
{
    using System.Collections.Generic;

    using PELDARIX.Common.Enums;
    using PELDARIX.Edge.Installer.Definitions;

    /// <summary>
    /// Every product the installer knows a folder, an executable and a service for.
    /// </summary>
    public class ProductListProvider : IProductListProvider
    {
        public List<ProductType_Values> Products { get; } = new List<ProductType_Values>
        {
            ProductType_Values.Updater,
            ProductType_Values.Edge,
            ProductType_Values.EdgeUi,
            ProductType_Values.EdgeWriter,
        };
    }
}
