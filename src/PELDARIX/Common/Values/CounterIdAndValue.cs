/*
 * An immutable pairing of a CounterID with its CounterValue, both fixed at construction. It
 * defines no equality of its own.
 */
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common.Values
{
    public class CounterIdAndValue
    {
        public CounterIdAndValue(CounterID counterID, CounterValue counterValue)
        {
            ID = counterID;
            Value = counterValue;
        }
        public CounterID ID { get; }
        public CounterValue Value { get; }
    }
}
