/*
 * Refit client contract exposing the PUT edge-request call plus a parameterless GET to /Dummy.
 */
using System.Threading.Tasks;
using Refit;

namespace PELDARIX.Edge.Status.Client.Definition
{
    using PELDARIX.Edge.Status.Api.Definition.ApiModel;

    public interface IStatusClient : IStatusClient_Put
    {
        [Get("/Dummy")]
        Task Dummy();
    }
}
