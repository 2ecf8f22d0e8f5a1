/*
 * A collection group timed only by its default schedule, without the MinValue first-run cases of
 * GroupCollect. ForceCollect returns the given time even when the schedule never fires. It defines
 * no equality of its own.
 */
using System;
using PELDARIX.Edge.Collector;
using PELDARIX.Edge.Collector.Definition;
using WELTERIX.Tools.TriggerSchedule.Definition;

namespace PELDARIX.Edge.Common
{
    public class GroupCollectOnce : GroupCollectBase, IGroupCollect, IGroupCollectShedule
    {
        public DateTime NextCollectTime(DateTime now)
        {
            return DefaultSchedule.NextJob(now);
        }

        public DateTime ForceCollect(DateTime now)
        {
            return now;
        }

        public GroupCollectOnce(CollectGroupIdentityDetails identity, ITriggerDetails triggerDetails, IOnTriggerDetails onTriggerDetails, ITriggerSchedule defaultSchedule) : base(identity, triggerDetails, onTriggerDetails, defaultSchedule)
        {

        }
    }
}
