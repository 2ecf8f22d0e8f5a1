/*
 * Entry point of the installer. Main hands the arguments to the command-line parser, which selects
 * the install, uninstall or info verb. Each verb runs through Run, which builds a fresh service
 * provider and a cancellation token tied to Ctrl+C, and the verb's integer becomes the exit code.
 * BuildServices registers the platform-specific service, command and registration implementations
 * and the API clients, whose settings come from install.json as it is read once at startup.
 * ReadInstallFile is also used by the install and uninstall services whenever they read
 * install.json.
 */
namespace PELDARIX.Edge.Installer
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Threading.Tasks;

    using CommandLine;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging;
    using Newtonsoft.Json;

    using PELDARIX.Edge.Install.Definitions.Configuration;
    using PELDARIX.Edge.Install.Definitions.Interfaces;
    using PELDARIX.Edge.Install.Tools;
    using PELDARIX.Edge.Install.Version;
    using PELDARIX.Edge.Installer.Definitions;
    using PELDARIX.Edge.Installer.Services;
    using PELDARIX.Edge.Installer.Services.Definitions;
    using PELDARIX.Edge.Installer.Services.Linux;
    using PELDARIX.Edge.Installer.Services.Windows;
    using PELDARIX.Edge.Installer.Unregsiter;
    using PELDARIX.Edge.LoginClient.Definition;
    using PELDARIX.Edge.Refit;
    using PELDARIX.Edge.Refit.DRClient;
    using PELDARIX.Edge.ServiceManager;
    using PELDARIX.Edge.ServiceManager.Definitions;
    using PELDARIX.Edge.Unregsiter.Client.Definition;
    using PELDARIX.Edge.Update.Client.DependencyInjection;
    using WELTERIX.Tools.BuildRuntimeID;
    using WELTERIX.Tools.CmdExec.DebianLinux;
    using WELTERIX.Tools.CmdExec.Definition;
    using WELTERIX.Tools.CmdExec.Windows;
    using WELTERIX.Tools.Serialization;
    using WELTERIX.Tools.Serialization.Definition;
    using WELTERIX.Tools.TimeProvider;

    /// <summary>
    /// The installer's start: parses the verb, builds the services and returns the verb's result
    /// as the exit code.
    /// </summary>
    public static class Program
    {
        public static Task<int> Main(string[] args)
        {
            // Parse errors map to exit code 1. With this library, a help or version request also
            // arrives as an error and therefore ends with 1.
            return Parser.Default.ParseArguments<Options.InstallOptions, Options.UninstallOptions, Options.InfoOptions>(args)
                .MapResult(
                    (Options.InstallOptions o) => Run(o, (sp, ct) => sp.GetRequiredService<IInstallService>().Install(o, ct)),
                    (Options.UninstallOptions o) => Run(o, (sp, ct) => sp.GetRequiredService<IUninstallService>().Uninstall(o, ct)),
                    (Options.InfoOptions o) => Run(o, (sp, ct) => Task.FromResult(Info(sp.GetRequiredService<ISystemInfoService>(), sp.GetRequiredService<IBuildInfo>(), o))),
                    errors => Task.FromResult(1));
        }

        private static async Task<int> Run(Options.ProgramOptions options, Func<IServiceProvider, CancellationToken, Task<int>> verb)
        {
            using var cts = new CancellationTokenSource();
            // Setting e.Cancel keeps the process alive. Ctrl+C then only cancels the token, and
            // the verb ends through its own cancellation handling.
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; cts.Cancel(); };

            using ServiceProvider serviceProvider = BuildServices(options).BuildServiceProvider();
            // The await sits inside the using scope, so the provider is disposed only after the
            // verb's task has finished.
            return await verb(serviceProvider, cts.Token).ConfigureAwait(false);
        }

        /// <summary>
        /// Prints the sections the flags ask for, each as its own ToDisplayString gives it.
        /// </summary>
        private static int Info(ISystemInfoService systemInfo, IBuildInfo buildInfo, Options.InfoOptions options)
        {
            // Each flag is checked on its own. When no flag is set, nothing is printed and the
            // result is still 0.
            if (options.NetCoreInfo) Console.WriteLine(systemInfo.NetCoreInfo.ToDisplayString() + Environment.NewLine);
            if (options.OSInfo) Console.WriteLine(systemInfo.OSVersionInfo.ToDisplayString() + Environment.NewLine);
            if (options.BitnessInfo) Console.WriteLine(systemInfo.BitnessInfo.ToDisplayString() + Environment.NewLine);
            if (options.BuildInfo) Console.WriteLine(buildInfo.ToDisplayString());
            return 0;
        }

        /// <summary>
        /// install.json as it is, or an empty one where there is none yet.
        /// </summary>
        internal static InstallConfigWrapper ReadInstallFile(string file) =>
            (File.Exists(file) ? JsonConvert.DeserializeObject<InstallConfigWrapper>(File.ReadAllText(file)) : null) ?? new InstallConfigWrapper();

        internal static IServiceCollection BuildServices(Options.ProgramOptions options)
        {
            var services = new ServiceCollection();
            // With Verbose, both the general level and HttpClient logging go down to Debug.
            // Otherwise the HttpClient categories show only warnings, while everything else logs
            // from Information up.
            services.AddLogging(b => b.AddSimpleConsole(c => c.SingleLine = true).SetMinimumLevel(options.Verbose ? LogLevel.Debug : LogLevel.Information)
                .AddFilter("System.Net.Http.HttpClient", options.Verbose ? LogLevel.Debug : LogLevel.Warning));

            // The runtime id also picks the install locations, both here and in the direct lookup
            // of install.json further down.
            services.UseBuildInfo(BuildInfoHelper.GetRID());
            services.UseInstallLocations();
            services.AddSingleton<ITimeProvider, SystemTimeProvider>();
            services.AddSingleton<IJsonSerializer, JsonSerializerNewtonsoft>();
            services.AddSingleton<ISystemInfoService, SystemInfoService>();
            services.AddSingleton<IInstallInfoService, InstallInfoService3>();
            services.AddSingleton<IFileDownloadService, FileDownloadService>();
            services.AddSingleton<IFileValidationService, FileValidationService>();
            services.AddSingleton<IProductListProvider, ProductListProvider>();
            services.AddSingleton<IInstallService, InstallService>();
            services.AddSingleton<IUninstallService, UninstallService>();
            services.AddSingleton<IServiceRegistrationService, ServiceRegistrationService>();
            services.AddSingleton<IServiceUnRegistrationService, ServiceUnRegistrationService>();
            services.AddSingleton<IUnRegsiterEdgeInstanceService, UnregisterEdgeInstanceService>();

            // Windows gets the Windows implementations. Every other platform gets the Debian Linux
            // ones, and only those include ISetFileExecPermissions.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                services.AddSingleton<ICmdExecute, CmdExecuteWindows>();
                services.AddSingleton<IServiceManager, WindowsServiceManager>();
                services.AddSingleton<IRegisterService, RegisterServiceWindows>();
                services.AddSingleton<IUnRegisterService, UnRegisterServiceWindows>();
            }
            else
            {
                services.AddSingleton<ICmdExecute, CmdExecuteDebianLinux>();
                services.AddSingleton<ISetFileExecPermissions, SetExecPemissionsDebianLinux>();
                services.AddSingleton<IServiceManager, LinuxServiceManager>();
                services.AddSingleton<IRegisterService, RegisterServiceLinux>();
                services.AddSingleton<IUnRegisterService, UnRegisterServiceLinux>();
            }

            // The API clients take their addresses, sign-in and proxy from install.json as it is at start.
            string installFile = InstallLocationsHelper.GetInstallLocations(BuildInfoHelper.GetRID()).STORAGE_INSTALL_FILE;
            // The file's location is resolved directly through the helper because the service
            // provider has not been built at this point.
            InstallConfig installConfig = ReadInstallFile(installFile).InstallConfig;

            // Configure runs lazily, but it copies from the installConfig object read above. A
            // later rewrite of install.json in the same run does not reach these options.
            services.AddOptions<ApiClientConfig>().Configure(c =>
            {
                c.SignIn = installConfig.ApiClient.SignIn;
                c.HttpLogging = installConfig.ApiClient.HttpLogging;
                c.Proxy = installConfig.ApiClient.Proxy;
            });
            services.AddSingleton<PELDARIX.Edge.Install.Version.Definitions.IVersionService, VersionService>();
            services.AddSingleton<IAuthenticationFailedService, AuthenticationFailedService>();
            // The update client, the login client and the unregister client share the file's
            // proxy. Login uses LoginBaseAddress, and the unregister client uses BaseAddress.
            services.UseUpdaterRefit(installConfig.ApiEndpoint, installConfig.ApiClient);
            services.SetupLoginClient(installConfig.ApiEndpoint.LoginBaseAddress, installConfig.ApiClient.Proxy);
            services.SetupClient<IUnRegisterClient, UnRegisterClientViaFactory>(installConfig.ApiEndpoint.BaseAddress, installConfig.ApiClient.Proxy);

            return services;
        }
    }
}
