/*
 * Registers the installer's location, filename, subfolder, startup-log and OEM services as
 * container singletons, and can also build the same location object without a container for a
 * given build runtime identifier.
 */
using PELDARIX.Common.Enums;
using PELDARIX.Edge.Installer.Location.Default;
using PELDARIX.Edge.Installer.Location.Definitions;
using PELDARIX.OEM.Definition;
using PELDARIX.OEM.Edge;
using WELTERIX.Tools.BuildRuntimeID;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Microsoft.Extensions.DependencyInjection
{
    public static class InstallLocationsHelper
    {
        public static void UseInstallLocations(this IServiceCollection services)
        {
            // TryAddSingleton skips any interface that already has a registration, so a
            // registration made before this call takes precedence.
            services.TryAddSingleton<IInstallLocations, InstallLocations>();
            services.TryAddSingleton<IInstallFilenames, InstallFilenames>();
            services.TryAddSingleton<IInstallSubFolders, InstallSubFolders>();
            services.TryAddSingleton<IServiceStartupLogFilenames, ServiceStartupLogFilenames>();

            services.TryAddSingleton<IEdgeOEM, EdgeOEM_DalleVo>();
        }
        public static void UseEdgeUiOEM(this IServiceCollection services)
        {
            // This registration is separate from the IEdgeOEM one, so the container creates its
            // own instance for each interface.
            services.TryAddSingleton<IEdgeUiOEM, EdgeOEM_DalleVo>();
        }
        public static IInstallLocations GetInstallLocations(BuildRID_Values buildRID)
        {
            // Each call builds a new object graph.
            return new InstallLocations(
                new InstallSubFolders(), new InstallFilenames(), new ServiceStartupLogFilenames(), 
                BuildInfoHelper.GetBuildInfo(buildRID), new EdgeOEM_DalleVo());
        }
    }
}
