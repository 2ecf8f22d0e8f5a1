/*
 * Contract for guarded access to the current batcher, plus swapping it out.
 */
using System;

namespace PELDARIX.Edge.Status.Definition.Interfaces
{
    public interface IStatusBatcherProxy
    {
        void Execute(Action<IStatusBatcher> action);
        IStatusBatcher TakeBatch();
        bool AnyBatch();
        int TotalStatuses { get; }
    }
}
