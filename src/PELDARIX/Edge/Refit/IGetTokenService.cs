using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Refit;

/// <summary>
/// The bearer token that AuthenticatedDelegatingHandler puts on each authorized request.
/// </summary>
public interface IGetTokenService
{
    Task<string?> GetToken(CancellationToken ct);
}
