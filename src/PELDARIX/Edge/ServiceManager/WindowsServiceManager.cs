/*
 * Controls Windows services through ServiceController, creating a fresh controller in each call
 * and disposing it on return. Start and Stop wait out pending states and return early when the
 * service is already in the target state. Otherwise they issue the request, then refresh and poll
 * every second until the target state is reached or cancellation is requested. The controller
 * caches its status, so the loops call Refresh before Status is read again.
 */
using System;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PELDARIX.Edge.ServiceManager.Definitions;
using PELDARIX.Edge.ServiceManager.Definitions.Enum;

namespace PELDARIX.Edge.ServiceManager
{
    public class WindowsServiceManager : IServiceManager
	{
		private readonly ILogger<WindowsServiceManager> _Logger;
		
		#region Init
		
		public WindowsServiceManager(ILogger<WindowsServiceManager> logger) {
			_Logger			= logger;
		}

		#endregion Init

		public Task<ServiceStatus_Values> GetStatus(string serviceName, CancellationToken ct) {
			using var sc = new ServiceController(serviceName);
			// This is a direct numeric cast, so ServiceStatus_Values must keep the same numbers as
			// ServiceControllerStatus.
			return Task.FromResult((ServiceStatus_Values)sc.Status);
		}

		/// <summary>
		/// Polls every 500 ms while the cached status is any pending state. Refresh runs before the
		/// delay, so the next check sees the current status.
		/// </summary>
		private async Task WaitForPending(ServiceController sc, CancellationToken ct) {
			while ((sc.Status.Equals(ServiceControllerStatus.ContinuePending) ||
			        sc.Status.Equals(ServiceControllerStatus.PausePending) ||
			        sc.Status.Equals(ServiceControllerStatus.StartPending) ||
			        sc.Status.Equals(ServiceControllerStatus.StopPending)) && !ct.IsCancellationRequested) {
				sc.Refresh();
				await Task.Delay(500, ct);
			}
		}

		public async Task<ServiceStatus_Values> Start(string serviceName, CancellationToken ct) {
			using var sc = new ServiceController(serviceName);

			_Logger.LogInformation("CurrentStatus: " + serviceName + " - " + sc.Status.ToString());
			await WaitForPending(sc, ct);
			_Logger.LogInformation("Starting '" + serviceName + "'...");
			if (sc.Status.Equals(ServiceControllerStatus.Running)) return ServiceStatus_Values.RUNNING;
			sc.Start();

			while (!sc.Status.Equals(ServiceControllerStatus.Running) && !ct.IsCancellationRequested) {
				sc.Refresh();
				// A service back at Stopped after the start request has failed to start.
				if (sc.Status.Equals(ServiceControllerStatus.Stopped)) throw new InvalidOperationException("'" + serviceName + "' did not start");
				await Task.Delay(1000, ct);
			}

			// The loop can end through the token without throwing, so this turns a cancelled wait
			// into OperationCanceledException instead of logging success.
			ct.ThrowIfCancellationRequested();

			_Logger.LogInformation("Started '" + serviceName + "'");

			// Returns STOPPED for a service that had to be started; an already running one
			// returned RUNNING above.
			return ServiceStatus_Values.STOPPED;
		}

		public async Task<ServiceStatus_Values> Stop(string serviceName, CancellationToken ct) {
			using var sc = new ServiceController(serviceName);

			_Logger.LogInformation("CurrentStatus: " + serviceName + " - " + sc.Status.ToString());
			await WaitForPending(sc, ct);
			_Logger.LogInformation("Stopping '" + serviceName + "'...");
			if (sc.Status.Equals(ServiceControllerStatus.Stopped)) return ServiceStatus_Values.STOPPED;

			sc.Stop();
			// Unlike Start, no state ends this loop early, so a service that never stops keeps it
			// polling until cancellation.
			while (!sc.Status.Equals(ServiceControllerStatus.Stopped) && !ct.IsCancellationRequested) {
				sc.Refresh();
				await Task.Delay(1000, ct);
			}

			ct.ThrowIfCancellationRequested();

			_Logger.LogInformation("Stopped '" + serviceName + "'");

			// Returns RUNNING after a stop; an already stopped service returned STOPPED above.
			return ServiceStatus_Values.RUNNING;
		}

		/// <summary>
		/// Disabled when the service's start type is Disabled, Enabled for any other start type,
		/// Error when the service cannot be read.
		/// </summary>
		public Task<ServiceStartupStatus_Values> IsDisabled(string serviceName, CancellationToken ct) {
			try {
				using var sc = new ServiceController(serviceName);
				return Task.FromResult(sc.StartType == ServiceStartMode.Disabled ? ServiceStartupStatus_Values.Disabled : ServiceStartupStatus_Values.Enabled);
			}
			catch (Exception ex) {
				_Logger.LogError(ex, "Error getting " + serviceName + " service startup state");
				// Any exception while building the controller or reading StartType is logged and
				// reported as Error rather than rethrown.
				return Task.FromResult(ServiceStartupStatus_Values.Error);
			}
		}
	}
}
