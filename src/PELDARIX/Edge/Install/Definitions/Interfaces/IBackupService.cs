/*
 * Creates a backup for a product type and returns a BackupFile. Restore later takes that file, a
 * product type and a cancellation token.
 */
using PELDARIX.Common.Enums;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Install.Definitions.Interfaces
{
    public interface IBackupService
    {
        Task<BackupFile> Backup(ProductType_Values productType);

        Task Restore(BackupFile backupFile, ProductType_Values productType, CancellationToken ct);
    }
}
