/*
 * Contract for a cancellable asynchronous check-and-update step whose only input is the product
 * type.
 */
using PELDARIX.Common.Enums;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Update.Service.Definition.Interfaces
{
    public interface ICheckAndUpdateService
    {
        Task CheckAndUpdate(ProductType_Values productType, CancellationToken ct);
    }
}
