/*
 * Field-less request for the collector's HTTP and details interfaces; with no state, any two
 * non-null instances are equal.
 */
using PELDARIX.Edge.Collector.Definition;
using PELDARIX.Edge.Collector.HTTP.Definition;
using System;
using System.Collections.Generic;


namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition
{
    public class CollectLfpRequest : IEquatable<CollectLfpRequest>, ICollectHttpRequest, ICollectDetails
    {
        public CollectLfpRequest()
        {
            
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CollectLfpRequest);
        }

        public bool Equals(CollectLfpRequest other)
        {
            return other != null;
        }

        public override int GetHashCode()
        {
            // A constant keeps hashing consistent with Equals, since all non-null instances are
            // equal.
            return 0;
        }

        public static bool operator ==(CollectLfpRequest left, CollectLfpRequest right)
        {
            // EqualityComparer.Default checks null on each side before calling Equals, so two
            // nulls are equal, one null is unequal, and this operator is not re-entered.
            return EqualityComparer<CollectLfpRequest>.Default.Equals(left, right);
        }

        public static bool operator !=(CollectLfpRequest left, CollectLfpRequest right)
        {
            return !(left == right);
        }
    }
}
