/*
 * Asynchronous lock whose acquire and release are separate calls for callers to pair.
 */
using System.Threading.Tasks;

namespace PELDARIX.Edge.Update.Service.Definition.Interfaces
{
    public interface IUpdateLock
    {
        Task Lock();
        Task ReleaseLock();
    }
}
