/*
 * Checks the file at a path against an expected SHA-1, SHA-256 or SHA-512 hash string. Each check
 * is asynchronous, can be cancelled and returns whether the hash matches.
 */
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Install.Definitions.Interfaces
{
    public interface IFileValidationService
    {
        Task<bool> VerifySha1Hash(string path, string sha1, CancellationToken ct);

        Task<bool> VerifySha256Hash(string path, string sha256, CancellationToken ct);

        Task<bool> VerifySha512Hash(string path, string sha512, CancellationToken ct);
    }
}
