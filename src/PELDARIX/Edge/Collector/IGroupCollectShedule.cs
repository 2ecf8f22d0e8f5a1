/*
 * Scheduling contract for a collect group: the group ID, the next collect time after a given last
 * one, and a forced-collect time from now.
 */
using System;
using PELDARIX.Edge.Collector.Definition;
using WELTERIX.Tools.Collections;
using WELTERIX.Tools.TriggerSchedule.Definition;

namespace PELDARIX.Edge.Collector;

public interface IGroupCollectShedule
{
    CollectGroup_Values CollectGroupID { get; }
    DateTime NextCollectTime(DateTime lastCollectTime);
    DateTime ForceCollect(DateTime now);
}
