/*
 * Unregisters the current edge instance by fetching its identifiers at call time, converting them
 * into a request model and posting that through the unregister client, with a log entry around
 * each step. Any exception is caught and logged by message alone, so the caller's task completes
 * normally even when unregistering fails.
 */
using PELDARIX.Edge.Api.Unregsiter.Definition.ApiModel;
using PELDARIX.Edge.Connector.Basic.ApiModel;
using PELDARIX.Edge.Identifiers.Definition;
using PELDARIX.Edge.Install.Definitions.Configuration;
using PELDARIX.Edge.Installer.Services.Definitions;
using PELDARIX.Edge.Unregsiter.Client.Definition;
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Installer.Unregsiter
{
	public class UnregisterEdgeInstanceService : IUnRegsiterEdgeInstanceService
	{
		private readonly ILogger<UnregisterEdgeInstanceService> _Logger;
		private readonly ICurrentDcaIdentifiers _DcaIdentifiers;
		private readonly IUnRegisterClient _Client;

		public UnregisterEdgeInstanceService(ILogger<UnregisterEdgeInstanceService> logger, ICurrentDcaIdentifiers dcaIdentifiers, IUnRegisterClient client)
		{
			_Logger = logger;
			_DcaIdentifiers = dcaIdentifiers;
			_Client = client;
		}

		/// <summary>
		/// The DcaInstanceID from apiSignInConfig is only written to the first log line; the
		/// request itself is built solely from the identifiers fetched below.
		/// </summary>
		public async Task UnRegister(ApiSignInConfig apiSignInConfig, CancellationToken ct)
		{
			_Logger.LogInformation("Unregistering client for instance {DcaInstanceId}", apiSignInConfig.DcaInstanceID);
			try
			{
					
				_Logger.LogInformation("Verifying credentials...");
				var dcaIdentifiers = await _DcaIdentifiers.Get(ct).ConfigureAwait(false);
				_Logger.LogInformation("Credentials confirmed");
					
				_Logger.LogInformation("Unregistering...");
				// The token reaches both awaits, and a cancellation in either surfaces as an
				// exception that the catch below absorbs.
				await _Client.Unregsiter(new PostUnregsiterRequest_ApiModel
				{
					DcaIdentifiers = DcaIdentifiers_ApiModel.FromModel(dcaIdentifiers)
				}, ct);
				_Logger.LogInformation("Unregister completed ok");
			}
			catch (Exception ex)
			{
				_Logger.LogError("Error unregistering instance: {ExceptionMessage}", ex.Message);
			}
		}
	}
}
