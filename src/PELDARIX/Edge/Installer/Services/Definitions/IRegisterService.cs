/*
 * Declares one awaitable Register call taking a ServiceParm and a cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Installer.Services.Definitions
{
    public interface IRegisterService
    {
        System.Threading.Tasks.Task Register(ServiceParm parms, CancellationToken ct);
    }
}
