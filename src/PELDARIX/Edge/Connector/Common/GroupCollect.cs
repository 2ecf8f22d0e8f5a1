/*
 * Defines one collect group: its identity, the collect details that make up its trigger, an
 * on-trigger part naming extra details and linked groups, and a default schedule. NextCollectTime
 * decides when the group runs next. An input time of DateTime.MinValue together with certain name
 * fragments marks a first run. Every other case is handed to the schedule. ForceCollect pulls the
 * next run forward to now unless the schedule never fires. Equality compares schedules only by
 * their Interval, and the hash uses Interval too, so the two stay consistent.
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
    public sealed class GroupCollect : GroupCollectBase, IGroupCollect, IGroupCollectShedule, IEquatable<GroupCollect>
    {
        /// <summary>
        /// These fragments are matched with Contains against Identity.Name. Any group whose name
        /// includes one of them gets the special first-run timing.
        /// </summary>
        private const String _FULLCOLLECTNAME = "Full Collect";
        private const String _CONDITIONALCOLLECTNAME = "Conditional Collect";

        /// <summary>
        /// Holds the collect details that make up a group's trigger. The first constructor keeps
        /// the given collection itself. The other two build a new HashSetCollection from the items
        /// they are given.
        /// </summary>
        public sealed class TriggerDetails : ITriggerDetails, IEquatable<TriggerDetails>
        {
            public static TriggerDetails EMPTY = new TriggerDetails(HashSetCollection<ICollectDetails>.EMPTY);

            public IHashSetCollection<ICollectDetails> CollectDetails { get; }

            public TriggerDetails(IHashSetCollection<ICollectDetails> collectDetails)
            {
                CollectDetails = collectDetails;
            }

            public TriggerDetails(IEnumerable<ICollectDetails> collectDetails)
            {
                this.CollectDetails = new HashSetCollection<ICollectDetails>(collectDetails);
            }

            public TriggerDetails(params ICollectDetails[] collectDetails)
            {
                this.CollectDetails = new HashSetCollection<ICollectDetails>(collectDetails);
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as TriggerDetails);
            }

            /// <summary>
            /// Equality is delegated to the collection type's own Equals. Whether two separately
            /// built collections with the same items match therefore depends on that type.
            /// </summary>
            public bool Equals(TriggerDetails other)
            {
                return other != null &&
                       EqualityComparer<IHashSetCollection<ICollectDetails>>.Default.Equals(CollectDetails, other.CollectDetails);
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(CollectDetails);
            }

            public static bool operator ==(TriggerDetails left, TriggerDetails right)
            {
                return EqualityComparer<TriggerDetails>.Default.Equals(left, right);
            }

            public static bool operator !=(TriggerDetails left, TriggerDetails right)
            {
                return !(left == right);
            }
        }

        /// <summary>
        /// Holds the extra collect details to run when the group fires, plus linked groups whose
        /// details ResolveOnTrigger also pulls in.
        /// </summary>
        public sealed class OnTriggerDetails : IOnTriggerDetails, IEquatable<OnTriggerDetails>
        {
            public static OnTriggerDetails EMPTY = new OnTriggerDetails(HashSetCollection<ICollectDetails>.EMPTY, HashSetCollection<IGroupCollect>.EMPTY);

            public IHashSetCollection<ICollectDetails> CollectDetails { get; }

            public IHashSetCollection<IGroupCollect> GroupCollects { get; }

            public OnTriggerDetails(IHashSetCollection<ICollectDetails> collectDetails, IHashSetCollection<IGroupCollect> groupCollects)
            {
                this.CollectDetails = collectDetails;
                this.GroupCollects = groupCollects;
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as OnTriggerDetails);
            }

            public bool Equals(OnTriggerDetails other)
            {
                return other != null &&
                       EqualityComparer<IHashSetCollection<ICollectDetails>>.Default.Equals(CollectDetails, other.CollectDetails) &&
                       EqualityComparer<IHashSetCollection<IGroupCollect>>.Default.Equals(GroupCollects, other.GroupCollects);
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(CollectDetails, GroupCollects);
            }

            public static bool operator ==(OnTriggerDetails left, OnTriggerDetails right)
            {
                return EqualityComparer<OnTriggerDetails>.Default.Equals(left, right);
            }

            public static bool operator !=(OnTriggerDetails left, OnTriggerDetails right)
            {
                return !(left == right);
            }
        }

        /// <summary>
        /// Builds a DEFAULT-type group with empty trigger sets on the Never schedule.
        /// NextCollectTime therefore returns DateTime.MaxValue for it, except in the first-run name
        /// cases.
        /// </summary>
        public static GroupCollect Empty(CollectGroup_Values oidGroupID, string name)
        {
            return new GroupCollect(new CollectGroupIdentityDetails(oidGroupID, name, CollectGroupType.DEFAULT),
                                        TriggerDetails.EMPTY,
                                        OnTriggerDetails.EMPTY,
                                        Never);
        }

        /// <summary>
        /// A first run is signalled by the caller passing DateTime.MinValue as the time.
        /// </summary>
        private bool IsFirstFullCollectCollect(DateTime now)
        {
            return now == DateTime.MinValue && Identity.Name.Contains(_FULLCOLLECTNAME);
        }

        private bool IsFirstConditionalCollect(DateTime now)
        {
            return now == DateTime.MinValue && Identity.Name.Contains(_CONDITIONALCOLLECTNAME);
        }

        /// <summary>
        /// The full-collect check runs first, so a name that holds both fragments gets the
        /// one-minute result. For example, with now = DateTime.MinValue and the name "Full Collect
        /// A", the result is one minute after DateTime.MinValue. A conditional first run is
        /// scheduled one hour after the current UTC clock, not after the given now. Every other
        /// input goes to DefaultSchedule.NextJob(now).
        /// </summary>
        public DateTime NextCollectTime(DateTime now)
        {
            if (IsFirstFullCollectCollect(now))
                return DateTime.MinValue.AddMinutes(1);
            if(IsFirstConditionalCollect(now))
                return DateTime.UtcNow.AddHours(1);
            return DefaultSchedule.NextJob(now);

        }

        /// <summary>
        /// The schedule is consulted only to find out whether it ever fires. If NextJob returns
        /// DateTime.MaxValue, the group stays at MaxValue, so a Never group cannot be forced.
        /// Otherwise the result is now itself, whatever NextJob returned.
        /// </summary>
        public DateTime ForceCollect(DateTime now)
        {
            DateTime next = DefaultSchedule.NextJob(now);

            if (next == DateTime.MaxValue)
                return DateTime.MaxValue;
            return now;
        }

        /// <summary>
        /// One shared instance. Its NextJob returns DateTime.MaxValue for any input, its Interval
        /// is TimeSpan.MaxValue and its Period is null.
        /// </summary>
        public static ITriggerSchedule Never = new TriggerScheduleNever();
        internal class TriggerScheduleNever : ITriggerSchedule
        {
            public IPeriod Period => null;

            public TimeSpan Interval => TimeSpan.MaxValue;

            public DateTime NextJob(DateTime lastJob)
            {
                return DateTime.MaxValue;
            }
        }

        public GroupCollect(CollectGroupIdentityDetails identity, ITriggerDetails? triggerDetails, IOnTriggerDetails? onTriggerDetails, ITriggerSchedule defaultSchedule)
                : base(identity, triggerDetails, onTriggerDetails, defaultSchedule)
        {
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as GroupCollect);
        }

        /// <summary>
        /// Schedules count as equal when their Interval values match, even if the schedule objects
        /// differ. For example, two hourly schedules of different types make otherwise identical
        /// groups equal.
        /// </summary>
        public bool Equals(GroupCollect? other)
        {
            if (other is null)
            {
                return false;
            }

            bool id = EqualityComparer<CollectGroupIdentityDetails>.Default.Equals(this.Identity, other.Identity);
            bool trigger = EqualityComparer<ITriggerDetails>.Default.Equals(this.Trigger, other.Trigger);
            bool onTrigger = EqualityComparer<IOnTriggerDetails>.Default.Equals(this.OnTrigger, other.OnTrigger);
            bool time = DefaultSchedule.Interval == other.DefaultSchedule.Interval;
            return id && trigger && onTrigger && time;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Identity, Trigger, OnTrigger, DefaultSchedule.Interval);
        }

        /// <summary>
        /// A null left side is handled here. A null right side with a non-null left side reaches
        /// Equals(GroupCollect), which returns false.
        /// </summary>
        public static bool operator ==(GroupCollect? left, GroupCollect? right)
        {
            if (left is null)
            {
                return right is null;
            }

            return EqualityComparer<GroupCollect>.Default.Equals(left, right);
        }

        public static bool operator !=(GroupCollect left, GroupCollect right)
        {
            return !(left == right);
        }


        /// <summary>
        /// Relies on the ToString of each collection to list its contents.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0} Trigger[{1}] OnTrigger[{2}, {3}]",
                                        Identity.ToString(),
                                        Trigger.CollectDetails,
                                        OnTrigger.CollectDetails,
                                        OnTrigger.GroupCollects);
        }
    }
}
