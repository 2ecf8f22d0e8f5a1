/*
 * Controls systemd units by running systemctl commands through the injected command executor and
 * reading their text output. Start and Stop first wait out any transitional state and read the
 * current state with GetStatus. They send a command only when a change is needed, then poll
 * GetStatus every second until the unit settles. GetStatus maps phrases from the Active line of
 * systemctl status to a status value, and IsDisabled reads the answer of systemctl is-enabled.
 * Every command is built by BashCmdBuilder, which fills a template and strips the unit name down
 * to a small set of characters.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using WELTERIX.Tools.CmdExec.Definition;
using PELDARIX.Edge.ServiceManager.Definitions;
using PELDARIX.Edge.ServiceManager.Definitions.Enum;


namespace PELDARIX.Edge.ServiceManager
{
	public class LinuxServiceManager : IServiceManager
    {
        /// <summary>
        /// ToString gives the member names as written, so they must match systemctl verbs exactly;
        /// for example, start gives "systemctl start nginx".
        /// </summary>
        private enum BashServiceAction
        {
            _NotDefined,
            start, 
            stop,
            status
        }

        private readonly ILogger<LinuxServiceManager> _Logger;
        private readonly ICmdExecute _CmdExecuteLinux;
		/// <summary>
		/// Both placeholders are replaced by BashCmdBuilder: the action first, then the sanitized
		/// unit name.
		/// </summary>
		private readonly	string					_SERVICE_CMD	=	"systemctl %%action%% %%servicename%%";
        /// <summary>
        /// Kept as a string because a hyphen cannot appear in an enum member name, so it goes
        /// through the string overload of BashCmdBuilder.
        /// </summary>
        private readonly    string                  _IsEnabled      =   "is-enabled";
        /// <summary>
        /// Poll interval shared by WaitForPending and the polling loops in Start and Stop.
        /// </summary>
        private readonly	int						_DelayInMs		=	1000;

        #region Init

        public LinuxServiceManager(ILogger<LinuxServiceManager> logger, ICmdExecute cmdExecuteLinux) {
			_Logger			= logger;
            _CmdExecuteLinux = cmdExecuteLinux;
		}

		#endregion Init

		
        /// <summary>
        /// Returns once GetStatus reports a state that IsPending does not count as transitional, or
        /// quietly when cancellation is seen at the loop check; a cancellation during the delay
        /// throws instead.
        /// </summary>
        private async Task WaitForPending(string serviceName, CancellationToken ct) {
            while (!ct.IsCancellationRequested) {
                var s = await GetStatus(serviceName, ct).ConfigureAwait(false);
                if (!s.IsPending()) return;
                _Logger.LogDebug($"{serviceName} is pending: {s}");
                await Task.Delay(TimeSpan.FromMilliseconds(_DelayInMs), ct).ConfigureAwait(false);
            }
        }
        
        public async Task<ServiceStatus_Values> Start(string serviceName, CancellationToken ct) {
            _Logger.LogInformation("Starting '" + serviceName + "'...");

            await WaitForPending(serviceName, ct).ConfigureAwait(false);
            // Read after the wait, so the early return and the returned value reflect a settled
            // state.
            var initialState = await GetStatus(serviceName, ct).ConfigureAwait(false);
            if (initialState == ServiceStatus_Values.RUNNING) return initialState;


            string asBashCmd = BashCmdBuilder(BashServiceAction.start, serviceName);
            _Logger.LogDebug(asBashCmd ?? "");
            var res =  await _CmdExecuteLinux.ExecuteCmd(asBashCmd);
            // Fixed five-second pause before polling begins, so the first status read comes after
            // systemd has had time to act on the start request.
            await Task.Delay(TimeSpan.FromSeconds(5), ct);

            // Polling ends once the unit is running, or is no longer starting: then it failed or
            // was not found, and the call throws.
            var currentState = ServiceStatus_Values._NotDefined;
            while (!ct.IsCancellationRequested) {
                currentState = await GetStatus(serviceName, ct).ConfigureAwait(false);
                if (!currentState.IsPending()) break;

                await Task.Delay(TimeSpan.FromMilliseconds(_DelayInMs), ct).ConfigureAwait(false);
            }

            _Logger.LogDebug(res.ToString());
            // Any settled state other than RUNNING throws, including _NotDefined from unrecognized
            // output; after cancellation the last state read decides. On success the state read
            // before the start is returned, for example STOPPED.
            if (currentState != ServiceStatus_Values.RUNNING) throw new InvalidOperationException("'" + serviceName + "' did not start: " + currentState);
            _Logger.LogInformation("Started '" + serviceName + "'");
            return initialState;
        }

        public async Task<ServiceStatus_Values> Stop(string serviceName, CancellationToken ct) {
            _Logger.LogInformation("Stopping '" + serviceName + "'...");

            await WaitForPending(serviceName, ct).ConfigureAwait(false);
            var initialState = await GetStatus(serviceName, ct).ConfigureAwait(false);
            // Only a RUNNING unit is stopped; STOPPED, NOT_FOUND or _NotDefined is returned
            // unchanged and no command runs.
            if (initialState != ServiceStatus_Values.RUNNING) return initialState;

            string asBashCmd = BashCmdBuilder(BashServiceAction.stop, serviceName);
            _Logger.LogDebug(asBashCmd);
            var res = await _CmdExecuteLinux.ExecuteCmd(asBashCmd);
            _Logger.LogDebug(res.ToString());

            // Polls until the unit is neither running nor stopping, as when it ends dead, failed
            // or gone.
            while (!ct.IsCancellationRequested) {
                var currentState = await GetStatus(serviceName, ct).ConfigureAwait(false);
                if (currentState != ServiceStatus_Values.RUNNING && !currentState.IsPending()) break;
                await Task.Delay(TimeSpan.FromMilliseconds(_DelayInMs), ct).ConfigureAwait(false);
            }

            _Logger.LogInformation("Stopped '" + serviceName + "'");
            // Returns RUNNING, the state before the stop, whether polling ended by settling or
            // through cancellation.
            return initialState;
        }

        /// <summary>
        /// Keeps letters, digits and - _ . : @ \ and drops every other character, so "my app;x"
        /// becomes "myappx". Null stays null, which Replace treats as empty, so the command then
        /// carries no unit name.
        /// </summary>
        private static string SafeServiceName(string serviceName) => serviceName == null ? null
                                                                                         : new string(serviceName.Where(c => char.IsLetterOrDigit(c) || "-_.:@\\".IndexOf(c) >= 0).ToArray());

        /// <summary>
        /// Uses the enum member name as the verb; for example, stop and "web@1" give "systemctl
        /// stop web@1".
        /// </summary>
        private string BashCmdBuilder(BashServiceAction serviceAction, string serviceName) => _SERVICE_CMD.Replace("%%action%%", serviceAction.ToString())
																										.Replace("%%servicename%%", SafeServiceName(serviceName));

        /// <summary>
        /// Same template filling, but for verbs passed as text, such as is-enabled.
        /// </summary>
        private string BashCmdBuilder(string serviceAction, string serviceName)           => _SERVICE_CMD.Replace("%%action%%", serviceAction)
                                                                                                        .Replace("%%servicename%%", SafeServiceName(serviceName));

        /// <summary>
        /// Runs systemctl status and checks its standard output for fixed Active-line phrases in
        /// order. For example, "Active: active (running) since ..." gives RUNNING and "Active:
        /// deactivating ..." gives PENDING.
        /// </summary>
        public async Task<ServiceStatus_Values> GetStatus(string serviceName, CancellationToken ct) {
            _Logger.LogInformation("GetStatus '" + serviceName + "'");

            string asBashCmd = BashCmdBuilder(BashServiceAction.status, serviceName);
            var res = await _CmdExecuteLinux.ExecuteCmd(asBashCmd);
            _Logger.LogDebug(res.ToString());

            if (res.StandardOutput.Contains("Active: activating "))    return ServiceStatus_Values.STARTING;
            if (res.StandardOutput.Contains("Active: active (running) "))    return ServiceStatus_Values.RUNNING;
            if (res.StandardOutput.Contains("Active: inactive (dead) "))    return ServiceStatus_Values.STOPPED;
            if (res.StandardOutput.Contains("Active: deactivating "))    return ServiceStatus_Values.PENDING;

            // The not-found check compares against serviceName as passed, not the sanitized name.
            // Any other output, such as an Active: failed line, yields _NotDefined.
            if (res.StandardError.Contains("Unit " + serviceName) && res.StandardError.Contains("could not be found.")) return ServiceStatus_Values.NOT_FOUND;

            return ServiceStatus_Values._NotDefined;
        }

        public async Task<ServiceStartupStatus_Values> IsDisabled(string serviceName, CancellationToken ct)
        {
            ServiceStartupStatus_Values startupStatus = ServiceStartupStatus_Values._NotDefined;
            try
            { 
                _Logger.LogInformation("IsDisabled '" + serviceName + "'");
                string asBashCmd = BashCmdBuilder(_IsEnabled, serviceName);
                var res = await _CmdExecuteLinux.ExecuteCmd(asBashCmd);
                _Logger.LogDebug(res.ToString());

                // The answer must begin with "enabled" ("disabled" also contains the word). Any
                // other output, including empty output, counts as disabled.
                if (res.StandardOutput.TrimStart().StartsWith("enabled")) { startupStatus = ServiceStartupStatus_Values.Enabled; }else { startupStatus = ServiceStartupStatus_Values.Disabled; }

            }catch (Exception ex){ _Logger.LogError(ex, "Error getting " + serviceName + " service startup state"); startupStatus = ServiceStartupStatus_Values.Error; }

            _Logger.LogInformation($"IsDisabled => {startupStatus}");

            return startupStatus;
        }

    }
}
