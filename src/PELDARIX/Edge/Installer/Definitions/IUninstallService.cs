/*
 * Contract for running an uninstall from parsed uninstall options, cancellable, yielding an
 * integer.
 */
namespace PELDARIX.Edge.Installer.Definitions
{
    using System.Threading;
    using System.Threading.Tasks;
    public interface IUninstallService
    {
        Task<int> Uninstall(Options.UninstallOptions options, CancellationToken ct);
    }
}
