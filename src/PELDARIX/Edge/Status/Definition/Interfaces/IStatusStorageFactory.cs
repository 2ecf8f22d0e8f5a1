/*
 * Contract for a disposable status store with add, ordered retrieval, emptiness check and count.
 */
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Status.Definition.Interfaces
{
    public interface IStatusStorageFactory : IDisposable
    {
        void Add(EdgeStatus status);
        List<EdgeStatus> GetAll();
        bool AnyBatch();
        int Count { get; }
    }
}
