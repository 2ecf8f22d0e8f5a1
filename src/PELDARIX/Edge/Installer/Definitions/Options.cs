/*
 * Defines the command-line verbs install, uninstall and info as option classes for the CommandLine
 * parser, each nested in Options so callers refer to them as Options.InstallOptions and so on. The
 * parser picks the class by the verb and fills its properties from the flags given after it. The
 * install and uninstall classes are what IInstallService and IUninstallService take as input. All
 * three inherit the verbose switch and the proxy file path from ProgramOptions.
 */
namespace PELDARIX.Edge.Installer.Definitions
{
    using System;

    using CommandLine;

    /// <summary>
    /// Holds no members of its own; it only groups the verb classes.
    /// </summary>
    public class Options
    {
        /// <summary>
        /// Short names here such as k and r also appear under install; that is allowed because each
        /// verb's options are parsed as a separate set.
        /// </summary>
        [Verb("uninstall", HelpText = "Uninstall the application", Hidden = false)]
        public class UninstallOptions : ProgramOptions
        {

            [Option('k', "keepsettings", Hidden = false, Required = false, HelpText = "uninstall the applications.")]
            public bool KeepSettings { get; set; }

            /// <summary>
            /// The initializer matches Default = true, so an instance built outside the parser also
            /// starts with unregistering on.
            /// </summary>
            [Option('r', "unregister", Hidden = false, Required = false, Default = true, HelpText = "unregsiter the Edge instance.")]
            public bool Unregister { get; set; } = true;

            /// <summary>
            /// Carries the same true default as Unregister, set both by the attribute and by the
            /// initializer.
            /// </summary>
            [Option('s', "removeservices", Hidden = false, Required = false, Default = true, HelpText = "remove the installed the Edge services.")]
            public bool Removeservice { get; set; } = true;


        }

        /// <summary>
        /// Each of the four DontInstall switches leaves one component out, and all plain bool
        /// switches in this verb are false unless given.
        /// </summary>
        [Verb("install", HelpText = "Install the application", Hidden = false)]
        public class InstallOptions : ProgramOptions
        {
            [Option('r', "register", Hidden = false, Required = false, HelpText = "Skip registering the services with operating system")]
            public bool RegisterService { get; set; }
            /// <summary>
            /// Becomes true when -d or --download is passed on the command line.
            /// </summary>
            [Option('d', "download", Hidden = false, Required = false, HelpText = "Skip downloading and installing the files.")]
            public bool DownloadSkip { get; set; }
            [Option('w', "edgewriter", Default = false, Hidden = false, Required = false, HelpText = "Don't install EdgeWriter")]
            public bool DontInstallEdgeWriter { get; set; }

            [Option('u', "updater", Default = false, Hidden = false, Required = false, HelpText = "Don't install Updater")]
            public bool DontInstallUpdater { get; set; }

            [Option('e', "edge", Default = false, Hidden = false, Required = false, HelpText = "Don't install Edge")]
            public bool DontInstallEdge { get; set; }

            [Option('v', "edgeui", Default = false, Hidden = false, Required = false, HelpText = "Don't install EdgeUi")]
            public bool DontInstallEdgeUi { get; set; }


            /// <summary>
            /// The string options start empty rather than null, so consumers get an empty string
            /// when the flag is absent.
            /// </summary>
            [Option('p', "path", Hidden = false, Required = false, HelpText = "Base folder for installation.")]
            public string Path { get; set; } = string.Empty;

            [Option('k', "key", Hidden = false, Required = false, HelpText = "Install key.")]
            public string Key { get; set; } = string.Empty;

            /// <summary>
            /// Kept as raw text; nothing here checks that the value parses as a Guid.
            /// </summary>
            [Option('i', "instanceid", Hidden = false, Required = false, HelpText = "A Guid representing the DcaInstanceID")]
            public string InstanceID { get; set; } = string.Empty;

            /// <summary>
            /// Falls back to "WELTERIX" when the option is not given.
            /// </summary>
            [Option('o', "oem", Hidden = false, Required = false, HelpText = "Specify the OEM install code")]
            public String OEM { get; set; } = "WELTERIX";

        }

        /// <summary>
        /// Every report switch is initialized to true, so an info instance created outside the
        /// parser asks for all four reports.
        /// </summary>
        [Verb("info", HelpText = "Provide detailed information regarding the platform environment", Hidden = false)]
        public class InfoOptions : ProgramOptions
        {

            [Option('b', "buildinfo", Hidden = false, Required = false, HelpText = "Returns the build info")]
            public bool BuildInfo { get; set; } = true;

            [Option('n', "netcoreinfo", Hidden = false, Required = false, HelpText = "Returns the dotnet core info")]
            public bool NetCoreInfo { get; set; } = true;

            [Option('o', "osinfo", Hidden = false, Required = false, HelpText = "Returns the os info")]
            public bool OSInfo { get; set; } = true;

            [Option('x', "bitnessinfo", Hidden = false, Required = false, HelpText = "Returns the bitness info")]
            public bool BitnessInfo { get; set; } = true;

        }

        /// <summary>
        /// Base for all three verb classes, so verbose and ProxyFile are accepted with any verb.
        /// </summary>
        public abstract class ProgramOptions
        {
            [Option(longName: "verbose")]
            public bool Verbose { get; set; }

            /// <summary>
            /// Nullable, unlike the install strings, so null means no proxy file was given.
            /// </summary>
            [Option(longName: "ProxyFile", Required = false, HelpText = "Full path and Location of the json file containing the ProxyConfig", Default = null, Hidden = false)]
            public string? ProxyFile { get; set; }
        }
    }
}
