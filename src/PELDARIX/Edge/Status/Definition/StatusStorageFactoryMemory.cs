/*
 * Keeps statuses in a ConcurrentBag so adds from several threads need no extra lock, and returns
 * them sorted by timestamp.
 */
using PELDARIX.Edge.Status.Definition.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace PELDARIX.Edge.Status.Definition
{
    public class StatusStorageFactoryMemory : IStatusStorageFactory, IDisposable
    {
        private ConcurrentBag<EdgeStatus> _Statuses = new ConcurrentBag<EdgeStatus>();
        public int Count => _Statuses.Count();

        public void Add(EdgeStatus status)
        {
            _Statuses.Add(status);
        }

        public List<EdgeStatus> GetAll()
        {
            // The bag's enumeration order is unspecified, so statuses with identical timestamps
            // come back in no defined order.
            return _Statuses.OrderBy(p => p.DateTime).ToList();
        }

        public bool AnyBatch() => _Statuses.Any();

        public void Dispose()
        {
            // Clears the contents but leaves the bag in place, so the store still accepts adds
            // after disposal.
            _Statuses.Clear();
        }
    }
}
