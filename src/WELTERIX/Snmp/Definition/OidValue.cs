/*
 * Wraps a non-empty byte array with byte-wise equality, hashing and hexadecimal text output.
 * Instances come from a raw buffer or from a hex string that the nested helper decodes. Either way
 * the private constructor copies the bytes and rejects null or empty input. Equals, == and !=
 * compare the stored bytes, and GetHashCode is derived from those same bytes, so instances with
 * equal contents match as dictionary keys.
 */
using System.Linq;
using System;

namespace WELTERIX.Snmp.Definition
{
    public sealed class OidValue : IEquatable<OidValue>
    {
        internal static class ArrayHelper
        {
            public static Boolean AreEqual(Byte[] a, Byte[] b)
            {
                // A length mismatch returns false at once; otherwise the first differing byte ends
                // the loop.
                if (a.Length != b.Length)
                    return false;

                for (Int32 i = 0; i < a.Length; i++)
                {
                    if (a[i] != b[i])
                        return false;
                }

                return true;
            }

            public static Int32 ToHashCode(Byte[] a)
            {
                // The hash is seeded with the length and each byte is XORed in, so byte order is
                // ignored: {1,2} and {2,1} both give 2^1^2=1.
                Int32 result = a.Length.GetHashCode();
                for (Int32 i = 0; i < a.Length; i++)
                {
                    result = result ^ a[i].GetHashCode();
                }

                return result;
            }

            public static Byte[] FromHexString(String hex)
            {
                Int32 HexCharToInt(Char ch)
                {
                    if (ch >= '0' && ch <= '9')
                        return ch - '0';

                    // Both uppercase and lowercase digits are accepted, so "aF" decodes to
                    // 10*16+15=175.
                    if (ch >= 'A' && ch <= 'F')
                        return 10 + ch - 'A';

                    if (ch >= 'a' && ch <= 'f')
                        return 10 + ch - 'a';

                    throw new Exception("HexCharToInt: input out of range for Hex value");
                }

                // Odd lengths are rejected before decoding, so each output byte gets exactly two
                // digits.
                if (hex.Length % 2 != 0)
                {
                    throw new Exception("Lenght of string must be even");
                }

                Byte[] result = new byte[hex.Length / 2];

                for (Int32 i = 0; i < hex.Length / 2; i++)
                {
                    Int32 current = i * 2;
                    Int32 upper = HexCharToInt(hex[current]);
                    Int32 lower = HexCharToInt(hex[current + 1]);
                    Int32 value = (upper * 16) + lower;
                    result[i] = (Byte)value;
                }

                return result;
            }
        }

        public static OidValue Null { get; } = new OidValue(new Byte[2] { 0x05, 0x00 });

        public static OidValue Create(Byte[] buffer)
        {
            return new OidValue(buffer);
        }

        public static OidValue CreateFromHex(String hex)
        {
            return new OidValue(ArrayHelper.FromHexString(hex));
        }

        private OidValue(Byte[] value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            // The buffer is copied before the empty check, so later changes to the caller's array
            // do not reach this instance.
            Value = value.ToArray();
            if (Value.Length == 0)
                throw new ArgumentOutOfRangeException(nameof(value), "value must have a length > 0");
        }

        public Byte[] Value { get; }
        public override String ToString()
        {
            // Output is always uppercase, so text built by CreateFromHex from lowercase input
            // comes back uppercase.
            return Value.ToHexString();
        }
        public String ToHexString()
        {
            return Value.ToHexString();
        }
		public override Boolean Equals(Object obj)
		{
            // The as cast yields null for other types, so those comparisons return false.
            var other = obj as OidValue;
			return (!(other is null) && Equals(other));
		}
        public Boolean Equals(OidValue other)
        {
            return !(other is null) && ArrayHelper.AreEqual(Value, other.Value);
        }
        public override Int32 GetHashCode()
        {
            return ArrayHelper.ToHashCode(Value);
        }

        public static Boolean operator ==(OidValue left, OidValue right)
        {
            // both values are null
            if (left is null)
                return right is null;

            // This line runs only when left is not null, so a null right gives false.
            return !(left is null) && !(right is null) && left.Equals(right);
        }
        public static Boolean operator !=(OidValue left, OidValue right)
        {
            // Defined as the negation of ==, so both operators treat two nulls the same way.
            return !(left == right);
        }
    }
}
