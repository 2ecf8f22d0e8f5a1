/*
 * Holds a collection group's identity, trigger details, on-trigger details and default schedule.
 * It also resolves the full set of collect details that a firing group produces. ResolveOnTrigger
 * walks the on-trigger groups recursively with one shared ignore set, so each group ID is expanded
 * at most once and cycles end.
 */
using System;
using System.Collections.Generic;
using PELDARIX.Edge.Collector;
using PELDARIX.Edge.Collector.Definition;
using WELTERIX.Tools.Collections;
using WELTERIX.Tools.TriggerSchedule.Definition;

namespace PELDARIX.Edge.Common
{
    public class GroupCollectBase
    {
        
        public CollectGroupIdentityDetails Identity { get; }

        public CollectGroup_Values CollectGroupID => Identity.CollectGroupID;


        public ITriggerDetails Trigger { get; }

        public IOnTriggerDetails OnTrigger { get; }

        public ITriggerSchedule DefaultSchedule { get; }
        
        public GroupCollectBase(CollectGroupIdentityDetails identity, ITriggerDetails triggerDetails, IOnTriggerDetails onTriggerDetails, ITriggerSchedule defaultSchedule)
        {
            Identity = identity;
            Trigger = triggerDetails;
            OnTrigger = onTriggerDetails;
            DefaultSchedule = defaultSchedule;
        }

        /// <summary>
        /// Adds every visited group ID to the caller's ignore set. Example: A triggers B and B
        /// triggers A; resolving A adds A, expands B and adds B, then skips A, giving A's and B's
        /// details.
        /// </summary>
        public IHashSetCollection<ICollectDetails> ResolveOnTrigger(HashSet<CollectGroup_Values> ignore)
        {
            HashSet<ICollectDetails> result = new HashSet<ICollectDetails>();
            result.UnionWith(Trigger.CollectDetails);
            result.UnionWith(OnTrigger.CollectDetails);
            ignore.Add(Identity.CollectGroupID);
            foreach (var groupCollect in OnTrigger.GroupCollects)
            {
                if (!ignore.Contains(groupCollect.Identity.CollectGroupID))
                {
                    result.UnionWith(groupCollect.ResolveOnTrigger(ignore));
                }
            }
            
            return new HashSetCollection<ICollectDetails>(result);
        }
        
        public IHashSetCollection<ICollectDetails> ResolveOnTrigger()
        {
            // Starts from an empty ignore set and wraps the result in another new
            // HashSetCollection.
            return new HashSetCollection<ICollectDetails>(ResolveOnTrigger(new HashSet<CollectGroup_Values>()));
        }
    }
}
