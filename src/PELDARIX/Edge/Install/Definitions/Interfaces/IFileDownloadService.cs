/*
 * DownloadFile takes two GUIDs and returns a string asynchronously; RemoveDownload takes a path
 * and runs synchronously.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PELDARIX.Edge.Install.Definitions.Interfaces
{
    public interface IFileDownloadService
    {
        Task<string> DownloadFile(Guid dcaGuid, Guid downloadGuid, CancellationToken ct);

        void RemoveDownload(string path, CancellationToken ct);
    }
}
