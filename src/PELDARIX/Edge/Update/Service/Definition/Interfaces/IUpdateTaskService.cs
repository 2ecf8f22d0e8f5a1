/*
 * Contract for a single cancellable asynchronous run that takes nothing but the token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Update.Service.Definition.Interfaces
{
    public interface IUpdateTaskService
    {
        Task ExecuteAsync(CancellationToken ct);
    }
}
