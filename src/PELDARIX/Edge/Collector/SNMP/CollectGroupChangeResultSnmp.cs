using System;
using System.Collections.Generic;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP
{
    /// <summary>
    /// Equality compares both value sets, so two results with the same trigger and on-trigger data
    /// are equal even when they are different instances.
    /// </summary>
    public class CollectGroupChangeResultSnmp : IEquatable<CollectGroupChangeResultSnmp>
    {
        /// <summary>
        /// Result for an oid group that has changed.
        /// </summary>
        /// <param name="trigger">Current value and old value with date at the time it changed for all oids in the group</param>
        /// <param name="onTrigger">Current value and old value with date for all collectionfields that are configured to 'onTriggerLoadOIDfromMap' </param>
        public CollectGroupChangeResultSnmp(ValuesAndChangeSetsSnmp trigger, ValuesAndChangeSetsSnmp onTrigger)
        {
            Trigger = trigger;
            OnTrigger = onTrigger;
        }

        /// <summary>
        /// Current value and old value with date at the time it changed for all oids in the group
        /// </summary>
        public ValuesAndChangeSetsSnmp Trigger { get; }

        /// <summary>
        /// Current value and old value with date for all collectionfields that are configured to 'onTriggerLoadOIDfromMap'
        /// </summary>
        public ValuesAndChangeSetsSnmp OnTrigger { get; }
        #region equals

        public override bool Equals(object? obj)
        {
            // Any object that is not this type becomes null here and compares as not equal.
            return Equals(obj as CollectGroupChangeResultSnmp);
        }

        public bool Equals(CollectGroupChangeResultSnmp? other)
        {
            return other != null &&
                   EqualityComparer<ValuesAndChangeSetsSnmp>.Default.Equals(Trigger, other.Trigger) &&
                   EqualityComparer<ValuesAndChangeSetsSnmp>.Default.Equals(OnTrigger, other.OnTrigger);
        }

        public override int GetHashCode()
        {
            // Must combine the same two members that Equals compares, or equal instances could
            // hash differently.
            return HashCode.Combine(Trigger, OnTrigger);
        }

        public static bool operator ==(CollectGroupChangeResultSnmp left, CollectGroupChangeResultSnmp right)
        {
            // The default comparer handles null on either side, so two null operands compare
            // equal.
            return EqualityComparer<CollectGroupChangeResultSnmp>.Default.Equals(left, right);
        }

        public static bool operator !=(CollectGroupChangeResultSnmp left, CollectGroupChangeResultSnmp right)
        {
            return !(left == right);
        }

        #endregion equals
        /// <summary>
        /// Empty instance
        /// </summary>
        public static CollectGroupChangeResultSnmp EMPTY = new CollectGroupChangeResultSnmp(ValuesAndChangeSetsSnmp.EMPTY, ValuesAndChangeSetsSnmp.EMPTY);
    }
}
