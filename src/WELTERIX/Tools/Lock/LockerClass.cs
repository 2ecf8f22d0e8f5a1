using System;

namespace WELTERIX.Tools.Lock {

    /// <summary>
    /// Base class which provides a locker.
    /// </summary>
    public class LockerClass : IDisposable {
        /// <summary>
        /// Each instance owns its own Locker, so the lock serializes work only within that instance
        /// and never across instances.
        /// </summary>
        private readonly Locker _Locker;

        /// <summary>
        /// Initializes a new instance of the <see cref="LockerClass"/> class.
        /// </summary>
        public LockerClass( ) {
            _Locker = new Locker();
        }
        /// <summary>
        /// Locks the command execution to ensure that only one command processes at a time.
        /// </summary>
        /// <remarks>This method waits until it acquires a lock, executes the provided action, and then
        /// releases the lock. It is useful for ensuring that commands that modify state do not run concurrently, which
        /// can help prevent race conditions and maintain consistency.
        /// CAREFUL of deadlock, check out the README</remarks>
        /// <param name="action">The action to be executed within the lock. This action should represent the command to be executed safely.</param>
        protected void LockCommand( Action action ) {
            // Only the synchronous forms are exposed here, as protected members, so derived types
            // lock their own state and outside callers cannot hold the lock.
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
            return _Locker.LockQuery<TResult>(f);
        }
        #region IDisposable
        /// <summary>
        /// The flag makes repeated Dispose calls harmless, so the Locker is disposed at most once.
        /// </summary>
        private bool _DisposedValue;
        /// <inheritdoc />
        protected virtual void Dispose( bool disposing ) {
            if (!_DisposedValue) {
                // Without a finalizer, disposing is always true in the calls shown; the parameter
                // lets a derived override tell the two paths apart.
                if (disposing) {
                    _Locker.Dispose();
                }
                _DisposedValue = true;
            }
        }

        /// <inheritdoc />
        public void Dispose( ) {
            // This class has no finalizer, so Dispose(true) releases everything and no
            // GC.SuppressFinalize call is made.
            Dispose(disposing: true);
        }
        #endregion
    }

}
