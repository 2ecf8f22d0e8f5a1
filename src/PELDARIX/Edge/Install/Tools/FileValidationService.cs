/*
 * Checks a file on disk against an expected SHA-1, SHA-256 or SHA-512 hex digest and reports the
 * outcome as a bool, logging success or the two differing values. Each check opens the file,
 * hashes it with the stream extensions, compares ignoring case, and closes the file.
 */
using PELDARIX.Edge.Install.Definitions.Interfaces;
using PELDARIX.Edge.Install.Tools.Extensions;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Install.Tools
{
    public class FileValidationService : IFileValidationService
    {
        private readonly ILogger<FileValidationService> _Logger;

        public FileValidationService(ILogger<FileValidationService> logger)
        {
            _Logger = logger;
        }

        /// <summary>
        /// The hashing runs synchronously; the returned task is already completed.
        /// </summary>
        public Task<bool> VerifySha1Hash(string path, string sha1, CancellationToken ct)
        {
            using var f = File.OpenRead(path);
            // The extension emits uppercase hex, so both sides are lowered: an expected "AB12…"
            // matches a computed "ab12…".
            var hash = f.Sha1Hash().ToLowerInvariant();
            // A null expected value throws here rather than returning false.
            sha1 = sha1.ToLowerInvariant();
            if (hash == sha1)
            {
                _Logger.LogInformation($"SHA1 hash validated OK. {sha1}");
                return Task.FromResult(true);
            }
            else
            {
                // A mismatch is reported as false, not thrown, so the caller decides what to do
                // with the file.
                _Logger.LogError($"SHA1 hash validation failed for {path}. Expected: {sha1} Calculated: {hash}");
                return Task.FromResult(false);
            }
        }

        public Task<bool> VerifySha256Hash(string path, string sha256, CancellationToken ct)
        {
            using var f = File.OpenRead(path);
            var hash = f.Sha256Hash().ToLowerInvariant();
            sha256 = sha256.ToLowerInvariant();
            if (hash == sha256)
            {
                _Logger.LogInformation($"SHA256 hash validated OK. {sha256}");
                return Task.FromResult(true);
            }
            else
            {
                _Logger.LogError($"SHA256 hash validation failed for {path}. Expected: {sha256} Calculated: {hash}");
                return Task.FromResult(false);
            }
        }

        /// <summary>
        /// The stream is disposed when the method returns, on either branch.
        /// </summary>
        public Task<bool> VerifySha512Hash(string path, string sha512, CancellationToken ct)
        {
            using var f = File.OpenRead(path);
            var hash = f.Sha512Hash().ToLowerInvariant();
            sha512 = sha512.ToLowerInvariant();
            if (hash == sha512)
            {
                _Logger.LogInformation($"SHA512 hash validated OK. {sha512}");
                return Task.FromResult(true);
            }
            else
            {
                _Logger.LogError($"SHA512 hash validation failed for {path}. Expected: {sha512} Calculated: {hash}");
                return Task.FromResult(false);
            }
        }
    }
}
