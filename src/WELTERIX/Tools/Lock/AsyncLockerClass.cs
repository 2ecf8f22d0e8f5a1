using System;
using System.Threading;
using System.Threading.Tasks;

namespace WELTERIX.Tools.Lock {

    /// <summary>
    /// Base class which provides a locker.
    /// </summary>
    public class AsyncLockerClass : IAsyncDisposable {
        /// <summary>
        /// One Locker serves both the protected synchronous members and the public asynchronous
        /// ones, so a sync call and an async call on the same instance also exclude each other.
        /// </summary>
        private readonly Locker _Locker;

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncLockerClass"/> class.
        /// </summary>
        public AsyncLockerClass( ) {
            // The Locker is created per instance, and only DisposeAsync releases it; this type has
            // no synchronous Dispose.
            _Locker = new Locker();
        }
        /// <summary>
        /// Ran when this instance is disposed, before the locker is released.
        /// </summary>
        public virtual Task DisposeLocally( ) => Task.CompletedTask;
        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public async ValueTask DisposeAsync( ) {
            // Derived cleanup runs first while the lock is still usable, so an override may still
            // call the lock methods, for example to wait for running work. If the override throws,
            // _Locker.Dispose is skipped.
            await DisposeLocally();
            // There is no disposed flag here: a second DisposeAsync runs DisposeLocally again
            // before disposing the Locker again.
            _Locker.Dispose();
        }
        #region Locker
        /// <summary>
        /// Locks the command execution to ensure that only one command processes at a time.
        /// </summary>
        /// <remarks>This method waits until it acquires a lock, executes the provided action, and then
        /// releases the lock. It is useful for ensuring that commands that modify state do not run concurrently, which
        /// can help prevent race conditions and maintain consistency.
        /// CAREFUL of deadlock, check out the README</remarks>
        /// <param name="action">The action to be executed within the lock. This action should represent the command to be executed safely.</param>
        protected void LockCommand( Action action ) {
            // Called from a derived type, this blocks the calling thread; inside an async lock
            // held by the same instance it would wait on itself.
            _Locker.LockCommand(action);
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
        protected TResult LockQuery<TResult>( Func<TResult> f ) {
            return _Locker.LockQuery(f);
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
        public Task LockCommand( Action action, CancellationToken ct ) {
            // The task is passed through without await, so the Locker's task and its exceptions
            // reach the caller unchanged.
            return _Locker.LockCommand(action, ct);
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
        public Task<TResult> LockQuery<TResult>( Func<TResult> f, CancellationToken ct ) {
            // Public, unlike the synchronous query, so outside code can run work under this
            // instance's lock as well.
            return _Locker.LockQuery(f, ct);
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
        public Task LockCommand( Func<CancellationToken, Task> action, CancellationToken ct ) {
            // The delegate gets ct, and the slot stays held until the returned task completes.
            return _Locker.LockCommand(action, ct);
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
        public Task<TResult> LockQuery<TResult>( Func<CancellationToken, Task<TResult>> f, CancellationToken ct ) {
            // Cancelling ct before the slot is taken ends the task as cancelled without running f.
            return _Locker.LockQuery(f, ct);
        }
        #endregion
    }

}
