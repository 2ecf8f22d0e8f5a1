/*
 * Holds the set of collect details that make up a trigger.
 */
using PELDARIX.Edge.Collector.Definition;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Collector
{
    public interface ITriggerDetails
    {
        IHashSetCollection<ICollectDetails> CollectDetails { get; }
    }
}
