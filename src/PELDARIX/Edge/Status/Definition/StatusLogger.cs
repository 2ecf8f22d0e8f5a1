/*
 * Turns log calls into EdgeStatus entries with a fresh Guid id and the injected clock's time, and
 * adds them to the current batch through the proxy's Execute.
 */
using PELDARIX.Common;
using PELDARIX.Edge.Status.Definition.Interfaces;
using WELTERIX.Tools.TimeProvider;
using System;

namespace PELDARIX.Edge.Status.Definition
{
    public class StatusLogger : IStatusLogger
    {
        private readonly IStatusBatcherProxy _Batcher;
        private readonly ITimeProvider _Clock;

        public StatusLogger(IStatusBatcherProxy batcher, ITimeProvider clock)
        {
            _Batcher = batcher;
            _Clock = clock;
        }

        public void LogStatus(string message, params object[] args)
        {
            // Id, formatting and timestamp all run inside the action, under the Locker; if
            // formatting throws, for example "Disk {0} at {1}" with one argument gives a
            // FormatException, nothing is added.
            _Batcher.Execute(batcher =>
            {
                var statusID = new StatusID(Guid.NewGuid());
                var formattedMessage = string.Format(message, args);
                var edgeStatus = new EdgeStatus(statusID, _Clock.Now, formattedMessage);
                batcher.AddStatus(edgeStatus);
            });
        }

        public void LogStatus(string message)
        {
            // No formatting here, so braces stay literal: "{0} done" is stored exactly as written.
            // A lone string argument binds to this overload, not the params one.
            _Batcher.Execute(batcher =>
            {
                var statusID = new StatusID(Guid.NewGuid());
                var edgeStatus = new EdgeStatus(statusID, _Clock.Now, message);
                batcher.AddStatus(edgeStatus);
            });
        }
    }
}
