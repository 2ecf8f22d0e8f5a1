/*
 * Exposes service registration to callers and hands each request, with its cancellation token, to
 * whichever IRegisterService was injected.
 */
using System.Threading;
using System.Threading.Tasks;
using PELDARIX.Edge.Installer.Services.Definitions;

namespace PELDARIX.Edge.Installer.Services;

public class ServiceRegistrationService : IServiceRegistrationService
{
    private readonly IRegisterService _RegisterService;
    public ServiceRegistrationService(IRegisterService registerService) => _RegisterService = registerService;

    public Task RegisterService(ServiceParm parm, CancellationToken ct) => _RegisterService.Register(parm, ct);
}
