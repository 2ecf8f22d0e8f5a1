using System;

namespace WELTERIX.Tools.TimeProvider
{
    /// <summary>
    /// The machine's clock, in UTC.
    /// </summary>
    public class SystemTimeProvider : ITimeProvider
    {
        public DateTime Now => DateTime.UtcNow;
    }
}
