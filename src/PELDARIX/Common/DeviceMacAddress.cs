/*
 * Holds a device MAC address as NotSpecified or Valid, alongside a separate filter over raw MAC
 * strings. The two are independent: Create keeps any non-blank text as Valid, while ValidateMac
 * applies stricter checks and returns either its input or null.
 */
namespace PELDARIX.Common
{
    public abstract class DeviceMacAddress
    {
        public class NotSpecified : DeviceMacAddress
        {
            public NotSpecified()
            {
            }
        }
        public class Valid : DeviceMacAddress
        {
            public Valid(string value)
            {
                Value = value;
            }
            public string Value { get; }
            public override string ToString() => Value.ToString();
        }
        public static string ValidateMac(string val)
        {
            if (string.IsNullOrEmpty(val))
            {
                return null;
            }

            // 17 is the length of six two-character groups joined by five separators, as in
            // "AA:BB:CC:DD:EE:FF"; any other length returns null.
            if (val.Length != 17)
            {
                return null;
            }

            // Matching in these checks is exact and case-sensitive, so only the upper-case forms
            // written in the helpers are rejected.
            if (IsMacEmpty(val))
            {
                return null;
            }

            if(IsMacFull(val))
            {
                return null;
            }

            if (IsMacForVmWare(val))
            {
                return null;
            }

            if (IsMacForMicrosoft(val))
            {
                return null;
            }

            return val;
        }

        private static bool IsMacEmpty(string val)
        {
            return val.Equals("00:00:00:00:00:00");
        }

        private static bool IsMacFull(string val)
        {
            return val.Equals("FF:FF:FF:FF:FF:FF");
        }

        private static bool IsMacForVmWare(string val)
        {
            return val.StartsWith("00:50:56");
        }

        private static bool IsMacForMicrosoft(string val)
        {
            return val.Equals("50:50:54:50:30:30");
        }

        /// <summary>
        /// A shared NotSpecified instance; Create returns new instances rather than this one.
        /// </summary>
        public static DeviceMacAddress NOT_SPECIFIED = new NotSpecified();

        public static DeviceMacAddress Create(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                // no mac passed in
                return new NotSpecified();
            }

            return new Valid(value);
        }
    }
}
