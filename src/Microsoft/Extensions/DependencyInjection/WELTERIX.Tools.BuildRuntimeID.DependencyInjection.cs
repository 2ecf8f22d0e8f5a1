/*
 * Registers one IBuildInfo implementation as a singleton in the service collection, picking the
 * implementation type from the given runtime identifier value; any value without its own case gets
 * the portable implementation.
 */
#pragma warning disable
using Microsoft.Extensions.DependencyInjection;
using WELTERIX.Tools.BuildRuntimeID;
using PELDARIX.Common.Enums;

namespace Microsoft.Extensions.DependencyInjection
{
    /// <summary>
    /// Support for for DI
    /// </summary>
    public static class BuildInfoDependencyInjectionHelper
    {

        /// <summary>
        /// Build rid
        /// </summary>

        public static void UseBuildInfo(this IServiceCollection services, BuildRID_Values rid)
        {
            // Each call adds one registration, so calling this method twice leaves two IBuildInfo
            // entries, and resolving a single IBuildInfo then yields the most recently added one.
            switch (rid)
            {

                case BuildRID_Values.win_x86:
                    services.AddSingleton<IBuildInfo, BuildInfo_win_x86>();
                    break;

                case BuildRID_Values.win_x64:
                    services.AddSingleton<IBuildInfo, BuildInfo_win_x64>();
                    break;

                case BuildRID_Values.linux_arm:
                    services.AddSingleton<IBuildInfo, BuildInfo_linux_arm>();
                    break;

                case BuildRID_Values.linux_arm64:
                    services.AddSingleton<IBuildInfo, BuildInfo_linux_arm64>();
                    break;

                case BuildRID_Values.linux_x86:
                    services.AddSingleton<IBuildInfo, BuildInfo_linux_x86>();
                    break;

                case BuildRID_Values.linux_x64:
                    services.AddSingleton<IBuildInfo, BuildInfo_linux_x64>();
                    break;

                // Catches every value not listed above, including integers cast to the enum that
                // match no member, so each call always adds a registration.
                default:
                    services.AddSingleton<IBuildInfo, BuildInfo_portable>();
                    break;

            }

        }

    }
}
