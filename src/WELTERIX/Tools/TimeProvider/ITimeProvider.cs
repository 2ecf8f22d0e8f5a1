using System;

namespace WELTERIX.Tools.TimeProvider
{
    /// <summary>
    /// The clock that expiries, batches and backups read, so a caller can hand in another one.
    /// </summary>
    public interface ITimeProvider
    {
        DateTime Now { get; }
    }
}
