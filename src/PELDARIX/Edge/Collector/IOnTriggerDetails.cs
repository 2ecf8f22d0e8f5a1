/*
 * Holds the collect details and the group collects that an on-trigger definition names.
 */
using PELDARIX.Edge.Collector.Definition;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Collector
{
    public interface IOnTriggerDetails
    {
        IHashSetCollection<ICollectDetails> CollectDetails { get; }
        IHashSetCollection<IGroupCollect> GroupCollects { get;  }
    }
}
