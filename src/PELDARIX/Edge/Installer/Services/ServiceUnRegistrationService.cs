/*
 * Exposes service removal to callers and hands each request, with its cancellation token, to
 * whichever IUnRegisterService was injected.
 */
using System.Threading;
using System.Threading.Tasks;
using PELDARIX.Edge.Installer.Services.Definitions;

namespace PELDARIX.Edge.Installer.Services;

public class ServiceUnRegistrationService : IServiceUnRegistrationService
{
    private readonly IUnRegisterService _UnRegisterService;
    public ServiceUnRegistrationService(IUnRegisterService unRegisterService) => _UnRegisterService = unRegisterService;

    public Task UnregisterService(ServiceParm parm, CancellationToken ct) => _UnRegisterService.UnRegister(parm, ct);
}
