/*
 * Classifies a device IP string as NotSpecified, Invalid or Valid. Create maps null to
 * NotSpecified, empty or whitespace-only text to Invalid, and any other text to Valid without
 * checking its address format. Only Valid has value equality, and TheValue returns the text only
 * for that case.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common
{
    public abstract class DeviceIP
    {
        public string TheValue
        { 
            get
            {
                // Invalid also holds text, but TheValue still returns null for it, so only Valid
                // strings reach callers here.
                if(this is Valid v)
                {
                    return v.Value;
                }

                return null;
            }
        }
        public class Valid : DeviceIP, System.IEquatable<Valid>
        {
            public Valid(string value)
            {
                Value = value;
            }
            public string Value { get; }

            public override bool Equals(object obj) => Equals(obj as Valid);

            public bool Equals(Valid other) => other != null && Value == other.Value;

            /// <summary>
            /// EqualityComparer handles nulls before calling Equals(Valid): two null operands are
            /// equal and one null operand gives false.
            /// </summary>
            public static bool operator ==(Valid left, Valid right) => EqualityComparer<Valid>.Default.Equals(left, right);

            public static bool operator !=(Valid left, Valid right) => !(left == right);

            public override string ToString() => Value.ToString();

            public override int GetHashCode() => HashCode.Combine(Value);
        }

        public class Invalid : DeviceIP
        {
            public Invalid(string value)
            {
                Value = value;
            }
            public string Value { get; }
        }

        public class NotSpecified : DeviceIP
        {
            public NotSpecified() : base()
            {
            }
        }

        public static DeviceIP Create([AllowNull] string ip)
        {
            // Example: null gives NotSpecified, "  " gives Invalid("  "), and "abc" gives
            // Valid("abc").
            if (ip == null)
            {
                // no ip passed in
                return new NotSpecified();
            }
            else if(string.IsNullOrWhiteSpace(ip))
            {
                // values was passed in, but was empty/whitespace-only
                return new Invalid(ip);
            }
            else
            {
                return new Valid(ip);
            }
        }
    }
}
