/*
 * Parses a raw device serial into NotSpecified, Invalid or Valid. Create removes control
 * characters, trims the ends, then requires only ASCII letters, digits and dashes and a length
 * from 5 to 100; Valid stores the cleaned text while Invalid keeps the original input. TheValue
 * and HasValue expose text only for Valid, and only Valid has value equality.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace PELDARIX.Common
{
    public abstract class DeviceSerial
    {
        /// <summary>
        /// Both bounds apply to the cleaned length and are inclusive.
        /// </summary>
        private static int _MinLength = 5;
        private static int _MaxLength = 100;
        public class Valid : DeviceSerial, System.IEquatable<Valid>
        {
            public Valid(string value)
            {
                Value = value;
            }
            public string Value { get; }

            public override bool Equals(object obj) => Equals(obj as Valid);

            public bool Equals(Valid other) => other != null && Value == other.Value;

            public static bool operator ==(Valid left, Valid right) => EqualityComparer<Valid>.Default.Equals(left, right);

            public static bool operator !=(Valid left, Valid right) => !(left == right);

            public override string ToString() => Value.ToString();

            public override int GetHashCode() => HashCode.Combine(Value);
        }

        public class Invalid : DeviceSerial
        {
            public Invalid(string value)
            {
                Value = value;
            }
            public string Value { get; }
        }

        public class NotSpecified : DeviceSerial
        {
            public NotSpecified() : base()
            {
            }
        }

        public string TheValue
        {
            get
            {
                if (this is Valid v)
                {
                    return v.Value;
                }

                return null;
            }
        }
        public bool HasValue => this is Valid;

        /// <summary>
        /// Only ASCII ranges pass, so accented letters, spaces and other punctuation make a serial
        /// Invalid.
        /// </summary>
        static bool ValidSerialChar(char c)
        {
            if(c>='0' && c<='9')
            {
                return true;
            }
            if(c>='A' && c<='Z')
            {
                return true;
            }
            if (c >= 'a' && c <= 'z')
            {
                return true;
            }
            if (c=='-') // serial number on panasonic printers seem to sometimes contains dashes, so let's allow that
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Char.IsControl covers characters such as NUL, tab and newline, so these are dropped from
        /// anywhere in the string, not only the ends.
        /// </summary>
        static bool TrimChar(char c)
        {
            return System.Char.IsControl(c); // sometimes there are zeroes at the end of some serial numbers. Delete those
        }

        public static DeviceSerial Create([AllowNull] string serial)
        {
            if (serial == null)
            {
                // no serial passed in
                return new NotSpecified();
            }
            else if (string.IsNullOrWhiteSpace(serial))
            {
                // values was passed in, but was empty/whitespace-only
                return new Invalid(serial);
            }

            // Removal runs before Trim, so a control character sitting among trailing spaces does
            // not stop those spaces from being trimmed.
            string cleaned = new string(serial.Where(p => !TrimChar(p)).ToArray());
            cleaned = cleaned.Trim();

            // Trim removes only leading and trailing whitespace, so an inner space still fails
            // this check.
            if (cleaned.Any(p => !ValidSerialChar(p)))
            {
                // value contains characters that are not allowed
                return new Invalid(serial);
            }

            // Example: " AB-12\0" loses the NUL, trims to "AB-12" of length 5, passes both bounds
            // and becomes Valid("AB-12"); "AB12" would be Invalid.
            if (cleaned.Length < _MinLength)
            {
                return new Invalid(serial);
            }
            if (cleaned.Length > _MaxLength)
            {
                return new Invalid(serial);
            }

            return new Valid(cleaned);
        }

        /// <summary>
        /// Calls Create on each access, so every read returns a new instance.
        /// </summary>
        public static DeviceSerial ValidDummy => Create("1234567890");
    }
}
