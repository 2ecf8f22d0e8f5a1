/*
 * Declares Refit GET calls to a firmware service: one fetches firmware details by instance,
 * database, account and definition ids, and another fetches a download's raw content.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using PELDARIX.EdgeWriter.Firmware.Api.Definition;
using Refit;

namespace PELDARIX.EdgeWriter.Firmware.Client.Definition;

public interface IFirmwareClient
{
   [Get("/Firmware/{dcaInstanceId}/{databaseId}/{accountId}/{firmwareDefId}")]
   Task<GetFirmwareDetailResponse> GetFirmware(Guid dcaInstanceId, int databaseId, int accountId, Guid firmwareDefId, CancellationToken ct);

   /// <summary>
   /// Returning HttpContent leaves the response body undeserialized, so the caller reads the bytes
   /// itself.
   /// </summary>
   [Get("/Download/{dcaInstanceId}/{downloadId}")]
   Task<HttpContent> Download(Guid dcaInstanceId, Guid downloadId, CancellationToken ct);
}
