/*
 * Collects asynchronously for the given parameters and returns an HTTP collect reply, honouring
 * the cancellation token.
 */
using PELDARIX.Edge.Collector.HTTP.Definition;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition
{
    public interface IHpLfpCollector
    {
        Task<ICollectHttpReply> Collect(HpLfpParm parm, CancellationToken ct);
    }
}
