namespace PELDARIX.Edge.StayAlive.Client.Definition
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using PELDARIX.Edge.StayAlive.Api.Definition.Models;
    using global::Refit;

    /// <summary>
    /// Intended to be run be the DCA (i.e. running the apps on the machines themselves).
    /// </summary>
    public interface IStayAliveClient
    {
        /// <summary>
        /// Refit fills the route placeholder from the parameter with the same name, so renaming
        /// either one breaks the binding.
        /// </summary>
        [Get("/Poll/{dcaInstanceID}")]
        public Task<PollResult> Poll(Guid dcaInstanceID, CancellationToken ct);

        /// <summary>
        /// The database overload adds databaseID as a second path segment. The other overload omits
        /// it and polls for the whole instance.
        /// </summary>
        [Get("/Poll/{dcaInstanceID}/{databaseID}")]
        public Task<PollResult> Poll(Guid dcaInstanceID, int databaseID, CancellationToken ct);
    }
}
