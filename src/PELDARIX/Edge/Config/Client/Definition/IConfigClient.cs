/*
 * Declares a Refit interface that fetches one configuration by HTTP GET.
 */
using PELDARIX.Edge.Config.Api.Definition;

using Refit;

using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Config.Client.Definition;

public interface IConfigClient
{
	/// <summary>
	/// Refit fills {dcaID} in the route from the matching argument, and ct cancels the request.
	/// </summary>
	[Get("/Configuration/{dcaID}")]
	Task<GetConfigurationResponse> GetConfiguration(Guid dcaID, CancellationToken ct);
}
