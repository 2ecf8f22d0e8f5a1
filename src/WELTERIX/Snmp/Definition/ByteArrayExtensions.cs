/*
 * Converts a byte array to uppercase hexadecimal text, two characters per byte, high nibble first.
 */
namespace WELTERIX.Snmp.Definition
{
    public static class ByteArrayExtensions
    {
        public static string ToHexString(this byte[] value)
        {
            var c = value.Length;
            char[] array = new char[c * 2];

            for (int i = 0; i < value.Length; i++)
            {
                int r = (int)((uint)value[i] >> 4);
                // For r below 10, (r-10)>>31 is -1, so 7 is subtracted to give '0'+r; for r=11 it
                // gives 55+11, which is 'B'.
                array[i * 2] = (char)(55 + r + (((r - 10) >> 31) & -7));
                r = value[i] & 0xF;
                array[i * 2 + 1] = (char)(55 + r + (((r - 10) >> 31) & -7));
            }

            return new string(array);
        }
    }
}
