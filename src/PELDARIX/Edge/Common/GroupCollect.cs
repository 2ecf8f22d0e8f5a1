/*
 * Models a collection group with value equality and its scheduling rules. A lastJob of
 * DateTime.MinValue means no previous run. For that case, NextCollectTime gives full collects a
 * first time in year one, which is already past, and conditional collects a time one hour after
 * the current UTC clock. Every other case defers to the default schedule. ForceCollect returns now
 * unless the schedule never fires. TriggerDetails holds the collect details a group fires.
 * OnTriggerDetails holds the details and further groups pulled in when it fires. Never is the
 * schedule given to empty groups.
 */
using System;
using System.Collections.Generic;
using PELDARIX.Edge.Collector;
using PELDARIX.Edge.Collector.Definition;
using WELTERIX.Tools.Collections;
using WELTERIX.Tools.TriggerSchedule.Definition;

namespace PELDARIX.Edge.Common
{
    public sealed class GroupCollect : GroupCollectBase, IGroupCollect, IGroupCollectShedule, IEquatable<GroupCollect>
    {
        /// <summary>
        /// Builds a DEFAULT-type group with no trigger or on-trigger details and the Never
        /// schedule. NextCollectTime then returns MaxValue, except when lastJob is MinValue and the
        /// identity counts as a full or conditional collect.
        /// </summary>
        public static GroupCollect Empty(CollectGroup_Values oidGroupID, string name)
        {
            return new GroupCollect(new CollectGroupIdentityDetails(oidGroupID, name, CollectGroupType.DEFAULT),
                TriggerDetails.EMPTY, OnTriggerDetails.EMPTY, Never);
        }

        /// <summary>
        /// Shared schedule that never fires; reading Period throws, and Interval is zero, as a
        /// one-shot schedule's is.
        /// </summary>
        static public ITriggerSchedule Never = new TriggerScheduleNever();

        internal class TriggerScheduleNever : ITriggerSchedule
        {
            public IPeriod Period => throw new NotSupportedException();

            public TimeSpan Interval => TimeSpan.Zero;

            public DateTime NextJob(DateTime lastJob)
            {
                // MaxValue marks a schedule that never fires; ForceCollect tests for exactly this
                // value.
                return DateTime.MaxValue;
            }
        }

        public sealed class TriggerDetails : ITriggerDetails, IEquatable<TriggerDetails>
        {
            /// <summary>
            /// Shared empty instance built over the shared empty set.
            /// </summary>
            public static TriggerDetails EMPTY = new TriggerDetails(HashSetCollection<ICollectDetails>.EMPTY);

            public IHashSetCollection<ICollectDetails> CollectDetails { get; }

            public TriggerDetails(IHashSetCollection<ICollectDetails> collectDetails)
            {
                CollectDetails = collectDetails;
            }

            public TriggerDetails(IEnumerable<ICollectDetails> collectDetails)
            {
                CollectDetails = new HashSetCollection<ICollectDetails>(collectDetails);
            }

            public TriggerDetails(params ICollectDetails[] collectDetails)
            {
                CollectDetails = new HashSetCollection<ICollectDetails>(collectDetails);
            }

            public override bool Equals(object? obj)
            {
                return Equals(obj as TriggerDetails);
            }

            public bool Equals(TriggerDetails? other)
            {
                // Set equality is decided by the default comparer of IHashSetCollection, that is,
                // by that type's own Equals.
                return other != null &&
                       EqualityComparer<IHashSetCollection<ICollectDetails>>.Default.Equals(CollectDetails,
                           other.CollectDetails);
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(CollectDetails);
            }

            public static bool operator ==(TriggerDetails? left, TriggerDetails? right)
            {
                return EqualityComparer<TriggerDetails>.Default.Equals(left, right);
            }

            public static bool operator !=(TriggerDetails? left, TriggerDetails? right)
            {
                return !(left == right);
            }
        }

        public sealed class OnTriggerDetails : IOnTriggerDetails, IEquatable<OnTriggerDetails>
        {
            static public OnTriggerDetails EMPTY = new OnTriggerDetails(HashSetCollection<ICollectDetails>.EMPTY, HashSetCollection<IGroupCollect>.EMPTY);

            public IHashSetCollection<ICollectDetails> CollectDetails { get; }

            public IHashSetCollection<IGroupCollect> GroupCollects { get; }

            public OnTriggerDetails(IHashSetCollection<ICollectDetails> collectDetails,
                IHashSetCollection<IGroupCollect> groupCollects)
            {
                CollectDetails = collectDetails;
                GroupCollects = groupCollects;
            }

            public override bool Equals(object? obj)
            {
                return Equals(obj as OnTriggerDetails);
            }

            public bool Equals(OnTriggerDetails? other)
            {
                if (other is null)
                    return false;
                return EqualityComparer<IHashSetCollection<ICollectDetails>>.Default.Equals(CollectDetails,
                           other.CollectDetails)
                       && EqualityComparer<IHashSetCollection<IGroupCollect>>.Default.Equals(GroupCollects,
                           other.GroupCollects);
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(CollectDetails, GroupCollects);
            }

            public static bool operator ==(OnTriggerDetails? left, OnTriggerDetails? right)
            {
                // Two nulls are equal; a null left with a non-null right is unequal.
                if (left is null)
                {
                    return right is null;
                }

                return EqualityComparer<OnTriggerDetails>.Default.Equals(left, right);
            }

            public static bool operator !=(OnTriggerDetails? left, OnTriggerDetails? right)
            {
                return !(left == right);
            }
        }


        /// <summary>
        /// MinValue stands for no previous job here; true only when the identity is also a full
        /// collect.
        /// </summary>
        private Boolean IsFirstFullCollectCollect(DateTime now)
        {
            // FullCollect If the base value is 0001/01/01 00:00:00
            if (now == DateTime.MinValue &&
                Identity.IsFullCollect)
                return true;
            else
                return false;
        }

        private Boolean IsFirstConditionalCollect(DateTime now)
        {
            // ConditionalCollect If the base value is 0001/01/01 00:00:00
            if (now == DateTime.MinValue &&
                Identity.IsConditionalCollect)
                return true;
            else
                return false;
        }

        public DateTime NextCollectTime(DateTime lastJob)
        {
            // Example: a full-collect group with lastJob MinValue gets 0001-01-01 00:01, a time
            // earlier than any real current time.
            if (IsFirstFullCollectCollect(lastJob))
            {
                return DateTime.MinValue.AddMinutes(1);
            }

            // Unlike the full-collect case, this reads the current UTC clock, so the result does
            // not depend on lastJob alone.
            if (IsFirstConditionalCollect(lastJob))
            {
                // In case of conditional collection, it will collect again after 1 hour.
                return DateTime.UtcNow.AddHours(1);
            }

            // Every other case lands here, including lastJob MinValue for a group that is neither
            // full nor conditional; with the Never schedule this is MaxValue.
            return DefaultSchedule.NextJob(lastJob);
        }

        /// <summary>
        /// Returns either now or MaxValue, so a group whose schedule never fires stays unscheduled
        /// even when forced.
        /// </summary>
        public DateTime ForceCollect(DateTime now)
        {
            // Calculate next collection time
            DateTime nextCollectTime = DefaultSchedule.NextJob(now);
            // When next collection time is MaxValue
            if (nextCollectTime == DateTime.MaxValue)
            {
                // Force MaxValue
                return DateTime.MaxValue;
            }
            // In other cases, force now
            return now;
        }


        /// <summary>
        /// All state lives in the base class; this type adds scheduling and equality.
        /// </summary>
        public GroupCollect(CollectGroupIdentityDetails identity, ITriggerDetails triggerDetails,
            IOnTriggerDetails onTriggerDetails, ITriggerSchedule defaultSchedule) : base(identity, triggerDetails,
            onTriggerDetails, defaultSchedule)
        {
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as GroupCollect);
        }

        public bool Equals(GroupCollect? other)
        {
            if (other is null)
                return false;

            // All four parts are computed even after one fails; the result is true only if every
            // part matches.
            Boolean id = EqualityComparer<CollectGroupIdentityDetails>.Default.Equals(Identity, other.Identity);
            Boolean trigger = EqualityComparer<ITriggerDetails>.Default.Equals(Trigger, other.Trigger);
            Boolean onTrigger = EqualityComparer<IOnTriggerDetails>.Default.Equals(OnTrigger, other.OnTrigger);
            // Schedules are compared only by Interval.
            Boolean time = DefaultSchedule.Interval == other.DefaultSchedule.Interval;
            return id && trigger && onTrigger && time;
        }

        public override int GetHashCode()
        {
            // Hashes Interval rather than the schedule object, matching Equals, so schedules with
            // equal intervals give equal hashes.
            return HashCode.Combine(Identity, Trigger, OnTrigger, DefaultSchedule.Interval);
        }

        /// <summary>
        /// Two nulls are equal; null against an instance is unequal.
        /// </summary>
        public static bool operator ==(GroupCollect? left, GroupCollect? right)
        {
            if (left is null)
                return right is null;

            return EqualityComparer<GroupCollect>.Default.Equals(left, right);
        }

        public static bool operator !=(GroupCollect? left, GroupCollect? right)
        {
            return !(left == right);
        }

        public override string ToString()
        {
            // The bracketed parts use the collections' own ToString output.
            return ($"{Identity} Trigger[{Trigger.CollectDetails}] OnTrigger[{OnTrigger.CollectDetails}, {OnTrigger.GroupCollects}]");
        }
    }
}
