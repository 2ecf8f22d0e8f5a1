/*
 * Pairs one data value of any type with a set of group collects, both fixed at construction.
 */
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Collector;
public class GroupCollects<T>
{
    public GroupCollects(T data, IHashSetCollection<IGroupCollect> collects)
    {
        Data = data;
        Collects = collects;
    }
    public T Data { get; }
    public IHashSetCollection<IGroupCollect> Collects { get; }
}
