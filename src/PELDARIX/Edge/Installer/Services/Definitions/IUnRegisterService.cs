/*
 * Declares one awaitable UnRegister call taking a ServiceParm and a cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Installer.Services.Definitions
{
    public interface IUnRegisterService
    {
        System.Threading.Tasks.Task UnRegister(ServiceParm parm, CancellationToken ct);
    }
}
