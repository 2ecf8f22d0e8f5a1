using System;

namespace WELTERIX.Tools.TriggerSchedule.Definition
{
    /// <summary>
    /// Says when a job runs next: steps of Interval that fall in Period.
    /// </summary>
    public interface ITriggerSchedule
    {
        IPeriod Period { get; }

        TimeSpan Interval { get; }

        DateTime NextJob(DateTime lastJob);
    }
}
