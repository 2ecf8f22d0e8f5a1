/*
 * Wraps a PrinterDef_Values enum value as a distinct struct ID. Unlike ManufacturerID or MibID it
 * has no implicit conversions, so callers must write new PrinterDefID(value).
 */
namespace PELDARIX.Common
{
    public readonly struct PrinterDefID : System.IEquatable<PrinterDefID>
    {
        public PrinterDefID(PELDARIX.BaseStore.Enums.PrinterDef_Values value)
        {
            Value = value;
        }
        public PELDARIX.BaseStore.Enums.PrinterDef_Values Value { get; }
        public override bool Equals(object? obj)
        {
            if (obj is PrinterDefID value)
                return Equals(value);
            return false;
        }
        /// <summary>
        /// Two IDs are equal exactly when their enum values are equal, which matches the hash built
        /// from the same value.
        /// </summary>
        public bool Equals(PrinterDefID other)
        {
            return Value == other.Value;
        }
        public override int GetHashCode()
        {
            return System.HashCode.Combine(Value);
        }
        public override string? ToString()
        {
            return Value.ToString();
        }
        public static bool operator ==(PrinterDefID left, PrinterDefID right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(PrinterDefID left, PrinterDefID right)
        {
            return !(left == right);
        }
    }
}
