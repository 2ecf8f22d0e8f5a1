using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using PELDARIX.Edge.StayAlive.Api.Definition.Models;

namespace PELDARIX.Edge.StayAlive.EventInjector.Client.Definition
{
    /// <summary>
    /// Stay Alive service client definition interface
    /// </summary>
    public interface IStayAliveTaskInjectorClient
    {
        /// <summary>
        /// Method to add new StayAlive payloads
        /// </summary>
        [Post("/AddTasks")]
        Task<PostPayloadsResponse> PostTasks(PostPayloadRequest request, CancellationToken ct);
    }
}
