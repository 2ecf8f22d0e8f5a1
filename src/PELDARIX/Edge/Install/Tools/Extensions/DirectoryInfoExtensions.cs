using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Install.Tools.Extensions
{
    public static class DirectoryInfoExtensions
    {
        /// <summary>
        /// Deletes the folder's contents but keeps the folder itself; with removeSubFolders false,
        /// only top-level files go. Cancelled, it throws, as entries may be left.
        /// </summary>
        public static async Task Clean(this DirectoryInfo directory, CancellationToken ct, Action<string> log, bool removeSubFolders = true)
        {
            foreach (FileInfo file in directory.EnumerateFiles())
            {
                await file.DeleteFile(log, ct).ConfigureAwait(false);
            }

            if (!removeSubFolders) return;

            foreach (DirectoryInfo subDirectory in directory.EnumerateDirectories())
            {
                await subDirectory.DeleteDir(log, ct).ConfigureAwait(false);
            }
        }

        public static async Task Remove(this DirectoryInfo directory, CancellationToken ct, Action<string> log)
        {
            // Emptied first so locked files get the retry loop before the now-empty folder is
            // deleted.
            await directory.Clean(ct, (msg) => { log(msg); }).ConfigureAwait(false);
            directory.Delete();
        }

        private static async Task DeleteFile(this FileInfo file, Action<string> log, CancellationToken ct)
        {
            // Keep looping until cancellation
            while (!ct.IsCancellationRequested)
            {
                try
                {
                    file.Delete();
                    break;
                }
                catch (Exception ex)
                {
                    log($"Error deleting file {file.FullName} - {ex.Message}");
                    // Cancellation during the delay throws TaskCanceledException out of Clean.
                    await Task.Delay(100, ct).ConfigureAwait(false);
                }
            }
            // Once cancelled, the clean throws, as this entry or later ones may be left.
            ct.ThrowIfCancellationRequested();
        }

        private static async Task DeleteDir(this DirectoryInfo directory, Action<string> log, CancellationToken ct)
        {
            // Keep looping until cancellation
            while (!ct.IsCancellationRequested)
            {
                try
                {
                    // Recursive delete; a partial failure is retried on the remaining contents.
                    directory.Delete(true);
                    break;
                }
                catch (Exception ex)
                {
                    log($"Error deleting folder {directory.FullName} - {ex.Message}");
                    await Task.Delay(100, ct).ConfigureAwait(false);
                }
            }
            // Once cancelled, the clean throws, as this entry or later ones may be left.
            ct.ThrowIfCancellationRequested();
        }
    }
}
