/*
 * Routes all access to a single current batcher through one Locker. TakeBatch swaps in an empty
 * batcher and returns the old one, so statuses logged after the swap land in the new batch.
 */
using PELDARIX.Edge.Status.Definition.Interfaces;
using WELTERIX.Tools.Lock;
using System;
using System.Threading;

namespace PELDARIX.Edge.Status.Definition
{
    public class StatusBatcherProxy : IStatusBatcherProxy
    {
        private Locker _Locker = new Locker();
        private IStatusBatcher _StatusBatcher;

        public StatusBatcherProxy()
        {
            _StatusBatcher = new StatusBatcher();
        }

        public void Execute(Action<IStatusBatcher> action)
            => _Locker.LockCommand(() => action.Invoke(_StatusBatcher));

        public IStatusBatcher TakeBatch()
        {
            // After the exchange the proxy keeps no reference to the returned batcher, leaving the
            // caller as its sole holder and the one to dispose it.
            return _Locker.LockQuery(() => Interlocked.Exchange(ref _StatusBatcher, new StatusBatcher()));
        }

        public bool AnyBatch() => _Locker.LockQuery(() => _StatusBatcher.AnyBatch());

        public int TotalStatuses => _Locker.LockQuery(() => _StatusBatcher.TotalStatuses);
    }
}
