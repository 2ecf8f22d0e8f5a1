/*
 * Holds a product type identifier as an int and casts it to and from ProductTypeID through
 * ProductType_Values.
 */
using PELDARIX.Common;
namespace PELDARIX.Edge.Connector.Basic.ApiModel
{
    public class ProductTypeID_ApiModel
    {
        public int Value { get; set; } = -1;

        public ProductTypeID ToModel()
        {
            // The enum is named in full because its namespace is not imported here.
            return new ProductTypeID ((PELDARIX.Common.Enums.ProductType_Values)this.Value);
        }

        public static ProductTypeID_ApiModel FromModel(ProductTypeID value)
        {
            return new ProductTypeID_ApiModel { Value = (int)value.Value };
        }
    }
}
