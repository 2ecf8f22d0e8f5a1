/*
 * Wraps a ProductType_Values value from the Common enums as a typed ID. It has value equality, an
 * implicit conversion from the enum and a shared EMPTY instance.
 */
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common
{
    public readonly struct ProductTypeID : System.IEquatable<ProductTypeID>
    {
        public ProductTypeID(PELDARIX.Common.Enums.ProductType_Values value)
        {
            Value = value;
        }
        public PELDARIX.Common.Enums.ProductType_Values Value { get; }
        public override bool Equals(object? obj)
        {
            if (obj is ProductTypeID value)
                return Equals(value);
            return false;
        }
        public bool Equals(ProductTypeID other)
        {
            return Value == other.Value;
        }
        public override int GetHashCode()
        {
            return System.HashCode.Combine(Value);
        }
        public static bool operator ==(ProductTypeID left, ProductTypeID right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(ProductTypeID left, ProductTypeID right)
        {
            return !(left == right);
        }
        /// <summary>
        /// Only the enum converts implicitly. There is no int conversion here, unlike
        /// ManufacturerID and MibID.
        /// </summary>
        public static implicit operator ProductTypeID(Enums.ProductType_Values value) => new(value);
        /// <summary>
        /// The literal 0 converts to any enum, so EMPTY holds enum value 0. It therefore equals
        /// default(ProductTypeID) and any ID built from 0.
        /// </summary>
        public static ProductTypeID EMPTY = new ProductTypeID(0);
        public override string? ToString()
        {
            return Value.ToString();
        }
    }
}
