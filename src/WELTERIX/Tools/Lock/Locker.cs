using System;
using System.Threading;
using System.Threading.Tasks;

namespace WELTERIX.Tools.Lock {
    /// <summary>
    /// Provides a thread-safe mechanism for locking critical sections of code to prevent concurrent access.
    /// </summary>
    /// <remarks>The Locker class utilizes a SemaphoreSlim to ensure that only one thread can execute a given
    /// action at a time. It supports both synchronous and asynchronous operations, allowing for flexibility in
    /// different programming scenarios. This class is useful for managing shared resources in a multi-threaded
    /// environment, ensuring data integrity and consistency. It implements the IDisposable interface to release the
    /// semaphore when it is no longer needed.</remarks>
    public sealed class Locker : IDisposable {
        /// <summary>
        /// The semaphore starts with one free slot and a maximum of one, so at most one delegate
        /// runs at a time across every method of this instance, sync and async alike. It is not
        /// reentrant: a delegate that calls back into any lock method of the same instance waits on
        /// itself forever.
        /// </summary>
        private SemaphoreSlim _SemaphoreSlim = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Locks the command execution to ensure that only one command processes at a time.
        /// </summary>
        /// <remarks>This method waits until it acquires a lock, executes the provided action, and then
        /// releases the lock. It is useful for ensuring that commands that modify state do not run concurrently, which
        /// can help prevent race conditions and maintain consistency.
        /// CAREFUL of deadlock, check out the README</remarks>
        /// <param name="action">The action to be executed within the lock. This action should represent the command to be executed safely.</param>
        public void LockCommand( Action action ) {
            // Wait comes before the try so that Release runs only when the slot was actually
            // taken; if Wait throws, nothing is released and the count stays correct.
            _SemaphoreSlim.Wait();
            try {
                action.Invoke();
            } finally {
                // Release runs even when the action throws, so one failing command does not block
                // every later caller.
                _SemaphoreSlim.Release();
            }
        }
        /// <summary>
        /// Locks the execution of a query to ensure that only one query runs at a time.
        /// </summary>
        /// <remarks>This method waits until it can acquire a lock, executes the provided function, and then
        /// releases the lock. It is useful for ensuring that a specific query that modify state do not run concurrently, which
        /// can help prevent race conditions and maintain consistency.
        /// CAREFUL of deadlock, check out the README</remarks>
        /// <typeparam name="TResult">The type of the result returned by the query function.</typeparam>
        /// <param name="f">A function that represents the query to be executed. This function takes no parameters and returns a result of
        /// type <typeparamref name="TResult"/>.</param>
        /// <returns>The result of the query function executed within the locked context.</returns>
        public TResult LockQuery<TResult>( Func<TResult> f ) {
            // The query runs while the slot is held and its result is returned only after Release
            // in the finally block has run.
            _SemaphoreSlim.Wait();
            try {
                return f.Invoke();
            } finally {
                _SemaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Locks the command execution to ensure that only one command processes at a time.
        /// </summary>
        /// <remarks>This method waits until it acquires a lock, executes the provided action, and then
        /// releases the lock. It is useful for ensuring that commands that modify state do not run concurrently, which
        /// can help prevent race conditions and maintain consistency.
        /// CAREFUL of deadlock, check out the README</remarks>
        /// <param name="action">The action to be executed within the lock. This action should represent the command to be executed safely.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>An awaitable task.</returns>
        public async Task LockCommand( Action action, CancellationToken ct ) {
            // When ct is cancelled while waiting, WaitAsync throws before the try, so no slot is
            // taken and none is released.
            await _SemaphoreSlim.WaitAsync(ct);
            try {
                // The token only covers the wait; once the slot is taken, a synchronous action
                // runs to the end regardless of ct.
                action.Invoke();
            } finally {
                _SemaphoreSlim.Release();
            }
        }
        /// <summary>
        /// Locks the execution of a query to ensure that only one query runs at a time.
        /// </summary>
        /// <remarks>This method waits until it can acquire a lock, executes the provided function, and then
        /// releases the lock. It is useful for ensuring that a specific query that modify state do not run concurrently, which
        /// can help prevent race conditions and maintain consistency.
        /// CAREFUL of deadlock, check out the README</remarks>
        /// <typeparam name="TResult">The type of the result returned by the query function.</typeparam>
        /// <param name="f">A function that represents the query to be executed. This function takes no parameters and returns a result of
        /// type <typeparamref name="TResult"/>.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>An awaitable task returning the query result.</returns>
        public async Task<TResult> LockQuery<TResult>( Func<TResult> f, CancellationToken ct ) {
            // Cancellation here only stops the wait for the slot; f itself receives no token.
            await _SemaphoreSlim.WaitAsync(ct);
            try {
                return f.Invoke();
            } finally {
                _SemaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Locks the command execution to ensure that only one command processes at a time.
        /// </summary>
        /// <remarks>This method waits until it acquires a lock, executes the provided action, and then
        /// releases the lock. It is useful for ensuring that commands that modify state do not run concurrently, which
        /// can help prevent race conditions and maintain consistency.
        /// CAREFUL of deadlock, check out the README</remarks>
        /// <param name="action">The async action to be executed within the lock. This action should represent the command to be executed safely.</param>
        /// <param name="ct">The cancellation token.</param>
        public async Task LockCommand( Func<CancellationToken, Task> action, CancellationToken ct ) {
            // The slot stays held for the whole awaited action, not just its synchronous start, so
            // two async commands never interleave at their await points.
            await _SemaphoreSlim.WaitAsync(ct);
            try {
                // The same token is passed on so the action can stop early; if it does, the
                // exception still goes through finally and frees the slot.
                await action.Invoke(ct);
            } finally {
                _SemaphoreSlim.Release();
            }
        }
        /// <summary>
        /// Locks the execution of a query to ensure that only one query runs at a time.
        /// </summary>
        /// <remarks>This method waits until it can acquire a lock, executes the provided function, and then
        /// releases the lock. It is useful for ensuring that a specific query that modify state do not run concurrently, which
        /// can help prevent race conditions and maintain consistency.
        /// CAREFUL of deadlock, check out the README</remarks>
        /// <typeparam name="TResult">The type of the result returned by the query function.</typeparam>
        /// <param name="f">An async function that represents the query to be executed. This function takes no parameters and returns a result of
        /// type <typeparamref name="TResult"/>.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>An awaitable task returning the query result.</returns>
        public async Task<TResult> LockQuery<TResult>( Func<CancellationToken, Task<TResult>> f, CancellationToken ct ) {
            // This is the async form of LockQuery: the slot is released only after the returned
            // task finishes, whether it succeeds or faults.
            await _SemaphoreSlim.WaitAsync(ct);
            try {
                return await f.Invoke(ct);
            } finally {
                _SemaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Releases the resources used by the Locker instance.
        /// </summary>
        /// <remarks>Call this method when the Locker instance is no longer needed to ensure that the
        /// underlying <see cref="SemaphoreSlim"/> is properly disposed. This helps to prevent resource leaks and ensures
        /// that any locks held by this instance are released.</remarks>
        public void Dispose( ) {
            // Dispose does not wait for callers that hold or are waiting for the slot; calls made
            // after this point fail at Wait or WaitAsync on the disposed semaphore.
            _SemaphoreSlim.Dispose();
        }
    }

}
