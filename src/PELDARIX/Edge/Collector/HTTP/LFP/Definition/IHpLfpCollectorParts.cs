/*
 * Splits collection into separate asynchronous fetches for status, usage and accounting, each
 * taking the shared parameters, a chosen protocol and a cancellation token. Their result types are
 * the pieces LfpData combines.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition
{
    public interface IHpLfpCollectorParts
    {

        public Task<List<LfpAccounting>> GetAccountingRange(HpLfpParm parm, HttpProtocol protocol, CancellationToken ct);

        public Task<LfpAccounting> GetAccounting(HpLfpParm parm, DateRange dateRange, HttpProtocol protocol, CancellationToken ct );

        public Task<LfpStatus> GetStatus(HpLfpParm parm, HttpProtocol protocol, CancellationToken ct);

        public Task<LfpUsage> GetUsage(HpLfpParm parm, HttpProtocol protocol, CancellationToken ct);
    }
}
