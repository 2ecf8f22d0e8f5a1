/*
 * Accumulates statuses in a plain List with no locking of its own, so concurrent callers must
 * serialize access, as StatusBatcherProxy does through its Locker.
 */
using PELDARIX.Edge.Status.Definition.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELDARIX.Edge.Status.Definition
{
    public class StatusBatcher : IStatusBatcher
    {
        private List<EdgeStatus> _Statuses = new List<EdgeStatus>();
        private bool _DisposedValue = false;

        public StatusBatcher()
        {
        }

        public void AddStatus(EdgeStatus status)
        {
            _Statuses.Add(status);
        }

        public IEnumerable<EdgeStatus> ToStatuses()
        {
            // The projection hides the List from casting, but it is lazy: it sees later adds, and
            // enumerating while another caller adds throws InvalidOperationException.
            return _Statuses.Select(p => p);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_DisposedValue)
            {
                // Only sets the flag; the list is not cleared, so statuses stay readable after
                // disposal.
                _DisposedValue = true;
            }
        }

        public int TotalStatuses { get { return _Statuses.Count; } }
        public bool AnyBatch() => _Statuses.Any();

        public void Dispose()
        {
            // Не изменяйте этот код. Разместите код очистки в методе "Dispose(bool disposing)".
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
