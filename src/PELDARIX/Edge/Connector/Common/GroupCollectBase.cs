/*
 * Holds the state shared by collect groups: identity, trigger details, on-trigger details and the
 * default schedule. Its main job is flattening the trigger and on-trigger details of a group, and
 * of every group reachable through its on-trigger links, into one set. A shared set of visited
 * group IDs stops that walk from running forever on cyclic links.
 */
using System;
using System.Collections.Generic;

using WELTERIX.Tools;
using WELTERIX.Tools.Collections;
using WELTERIX.Tools.TriggerSchedule;
using WELTERIX.Tools.TriggerSchedule.Definition;
using PELDARIX.Edge.Collector;
using PELDARIX.Edge.Collector.Definition;
using PELDARIX.Edge.Connector.Common.Walk;

namespace PELDARIX.Edge.Connector.Common
{
    public class GroupCollectBase
    {
        public CollectGroupIdentityDetails Identity { get; }
        /// <summary>
        /// Reads the ID from Identity, so it always matches the identity.
        /// </summary>
        public CollectGroup_Values CollectGroupID { get { return Identity.CollectGroupID; } }

        public ITriggerDetails Trigger { get; }
        public IOnTriggerDetails OnTrigger { get; }

        public ITriggerSchedule DefaultSchedule { get; }


        public GroupCollectBase(CollectGroupIdentityDetails identity, ITriggerDetails triggerDetails, IOnTriggerDetails onTriggerDetails,
                                ITriggerSchedule defaultSchedule)
        {
            Identity = identity;
            Trigger = triggerDetails;
            OnTrigger = onTriggerDetails;
            DefaultSchedule = defaultSchedule;
        }

        /// <summary>
        /// The caller's ignore set is changed in place and ends up holding every group ID visited.
        /// Siblings share it, so a group reached by two paths is expanded only once. Linked groups
        /// contribute both their trigger and their on-trigger details. For a cycle where A links to
        /// B and B links to A: A adds A and visits B, B adds B, sees that A is ignored and stops.
        /// </summary>
        public IHashSetCollection<ICollectDetails> ResolveOnTrigger(HashSet<CollectGroup_Values> ignore)
        {
            HashSet<ICollectDetails> result = new HashSet<ICollectDetails>();
            result.UnionWith(Trigger.CollectDetails);
            result.UnionWith(OnTrigger.CollectDetails);

            // The group's own ID must be added before recursing, or a link back to this group
            // would expand it again.
            ignore.Add(Identity.CollectGroupID);

            foreach (IGroupCollect groupCollect in OnTrigger.GroupCollects)
            {
                if (!ignore.Contains(groupCollect.Identity.CollectGroupID))
                    result.UnionWith(groupCollect.ResolveOnTrigger(ignore));
            }
            return new HashSetCollection<ICollectDetails>(result);
        }

        /// <summary>
        /// Starts the walk with an empty visited set, so no group is ignored at first.
        /// </summary>
        public IHashSetCollection<ICollectDetails> ResolveOnTrigger()
        {
            return new HashSetCollection<ICollectDetails>(ResolveOnTrigger(new HashSet<CollectGroup_Values>()));
        }

    }
}
