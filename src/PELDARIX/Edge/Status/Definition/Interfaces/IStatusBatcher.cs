/*
 * Contract for a disposable accumulator that collects statuses, counts them and enumerates them.
 */
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Status.Definition.Interfaces
{
    public interface IStatusBatcher : IDisposable
    {
        void AddStatus(EdgeStatus status);
        IEnumerable<EdgeStatus> ToStatuses();
        bool AnyBatch();
        int TotalStatuses { get; }
    }
}
