using PELDARIX.Common;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Identifiers.Definition
{
    /// <summary>
    /// The identifiers of this instance as the server knows them after sign-in.
    /// </summary>
    public interface ICurrentDcaIdentifiers
    {
        Task<DcaIdentifiers> Get(CancellationToken ct);
    }
}
