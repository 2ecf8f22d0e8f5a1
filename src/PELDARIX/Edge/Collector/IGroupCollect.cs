/*
 * Describes a collect group: its identity, trigger, on-trigger result and default schedule. It
 * also inherits the group ID and collect-time calculations from IGroupCollectShedule.
 */
using System.Collections.Generic;
using PELDARIX.Edge.Collector.Definition;
using WELTERIX.Tools.Collections;
using WELTERIX.Tools.TriggerSchedule.Definition;

namespace PELDARIX.Edge.Collector;
public interface IGroupCollect : IGroupCollectShedule
{
    CollectGroupIdentityDetails Identity { get; }

    /// <summary>
    /// 触发器
    /// </summary>
    ITriggerDetails Trigger { get; }
    /// <summary>
    /// ontrigger结果
    /// </summary>
    IOnTriggerDetails OnTrigger { get; }

    /// <summary>
    /// 默认调度
    /// </summary>
    ITriggerSchedule DefaultSchedule { get; }


    /// <summary>
    /// 触发器解完后，解onTrigger定义中的关系
    /// </summary>
    IHashSetCollection<ICollectDetails> ResolveOnTrigger(HashSet<CollectGroup_Values> ignore);
    /// <summary>
    /// Overload of ResolveOnTrigger that takes no set of group IDs to ignore.
    /// </summary>
    IHashSetCollection<ICollectDetails> ResolveOnTrigger();
}
