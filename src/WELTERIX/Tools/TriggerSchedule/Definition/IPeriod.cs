using System;

namespace WELTERIX.Tools.TriggerSchedule.Definition
{
    /// <summary>
    /// A window of time in which a trigger may run.
    /// </summary>
    public interface IPeriod : IEquatable<IPeriod>
    {
        bool InPeriod(DateTime now);
    }
}
