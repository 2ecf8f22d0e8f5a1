using System.Threading;
using System.Threading.Tasks;
using PELDARIX.Edge.Api.Auth.Definition;
using Refit;

namespace PELDARIX.Edge.LoginClient.Definition
{
    /// <summary>
    /// Login api client.
    /// </summary>
    public interface ILoginClient
    {
        /// <summary>
        /// Recupera il token per effettuare la prenotazione.
        /// </summary>
        /// <param name="request"> Parametri per effettuare la richiesta. </param>
        /// <param name="ct"> CancellationToken. </param>
        /// <returns> Risposta della richiesta. </returns>
        [Post("/Token")]
        Task<PostTokenResponse> GetToken(PostTokenRequest request, CancellationToken ct);
    }
}
