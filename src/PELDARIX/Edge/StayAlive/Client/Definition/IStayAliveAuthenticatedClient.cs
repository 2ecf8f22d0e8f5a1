/*
 * Refit turns this interface into an HTTP client that fetches the tasks for one DCA instance.
 */
namespace PELDARIX.Edge.StayAlive.Client.Definition
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using PELDARIX.Edge.StayAlive.Api.Definition.Models;
    using global::Refit;

    public interface IStayAliveAuthenticatedClient
    {
        /// <summary>
        /// Refit fills the route placeholder from the matching Guid parameter, and the token
        /// cancels the request.
        /// </summary>
        [Get("/Tasks/{dcaInstanceID}")]
        public Task<TaskResult> GetTasks(Guid dcaInstanceID, CancellationToken ct);
    }
}
