/*
 * Contract for running an installation from parsed install options, cancellable, yielding an
 * integer.
 */
namespace PELDARIX.Edge.Installer.Definitions
{
    using System.Threading;
    using System.Threading.Tasks;
    public interface IInstallService
    {
        Task<int> Install(Options.InstallOptions installOptions, CancellationToken ct);
    }
}
