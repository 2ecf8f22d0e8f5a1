/*
 * Contract for logging an HTTP request or response message separately.
 */
using System.Net.Http;

namespace PELDARIX.Edge.Logging.Http.Interfaces {
    public interface IHttpMessageLogger {
        void Log(HttpRequestMessage message);
        void Log(HttpResponseMessage message);
    }
}
