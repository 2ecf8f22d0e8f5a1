/*
 * Represents a device hostname as either NotSpecified or Valid. Create turns null, empty or
 * whitespace-only input into NotSpecified and wraps any other text unchanged, without trimming or
 * format checks, while TheValue and HasValue expose the text only for the Valid case.
 */
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common
{
    public abstract class DeviceHostname
    {
        public string TheValue
        {
            get
            {
                if (this is Valid v)
                {
                    return v.Value;
                }

                // NotSpecified yields null here, so callers reading TheValue must handle null.
                return null;
            }
        }
        public bool HasValue => this is Valid;

        public class NotSpecified : DeviceHostname
        {
            public NotSpecified() : base()
            {
            }
        }

        public class Valid : DeviceHostname
        {
            public Valid(string value)
            {
                Value = value;
            }
            public string Value { get; }
            public override string ToString() => Value.ToString();
        }
        public static DeviceHostname Create([AllowNull] string value)
        {
            if(string.IsNullOrWhiteSpace(value))
            {
                return new NotSpecified();
            }

            return new Valid(value);
        }
    }
}
