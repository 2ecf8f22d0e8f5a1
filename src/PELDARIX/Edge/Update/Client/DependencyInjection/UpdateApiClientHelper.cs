/*
 * Registers the update and logger API clients on a service collection, each with its own base
 * address from the endpoint config and both with the same proxy from the client config.
 */
using Microsoft.Extensions.DependencyInjection;
using PELDARIX.Edge.Update.Client.Definitions;
using PELDARIX.Edge.Install.Definitions.Configuration;
using PELDARIX.Edge.Logger.Client.Definition;
using PELDARIX.Edge.Refit.DRClient;
using PELDARIX.Edge.Refit;

#nullable disable

namespace PELDARIX.Edge.Update.Client.DependencyInjection
{
    public static class UpdateApiClientHelper
    {
        /// <summary>
        /// Both config arguments are dereferenced without a null check, so neither may be null.
        /// </summary>
        public static void UseUpdaterRefit(this IServiceCollection services, ApiEndpointConfig apiEndpointConfig, ApiClientConfig apiClientConfig)
        {
            services.SetupClient<IUpdateApiClient, UpdateApiClientViaFactory>(apiEndpointConfig.UpdateBaseAddress, apiClientConfig.Proxy, false);
            services.SetupClient<ILoggerClient, LoggerClientViaFactory>(apiEndpointConfig.LoggerBaseAddress, apiClientConfig.Proxy, false);
        }
    }
}
