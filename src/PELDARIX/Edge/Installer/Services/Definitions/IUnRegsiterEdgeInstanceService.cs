/*
 * Declares one awaitable UnRegister call driven by an ApiSignInConfig instead of a ServiceParm,
 * with cancellation support.
 */
using PELDARIX.Edge.Install.Definitions.Configuration;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Installer.Services.Definitions
{
    public interface IUnRegsiterEdgeInstanceService
    {
        Task UnRegister(ApiSignInConfig apiSignInConfig, CancellationToken ct);
    }
}
