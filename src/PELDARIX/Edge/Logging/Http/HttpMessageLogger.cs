/*
 * Renders HTTP requests and responses as multi-line text for debug logging. The public
 * ToDebugString overloads gather lines from the private ToDebug iterators and join them with CRLF.
 * Each iterator reads the body synchronously and passes it to FormatContent, which pretty-prints
 * XML or JSON when it fits within maxSize. HttpMessageLogger_File takes the size limit from
 * ApiClientConfig and writes the result at Debug level.
 */
using PELDARIX.Edge.Logging.Http.Interfaces;
using PELDARIX.Edge.Install.Definitions.Configuration;

using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace PELDARIX.Edge.Logging.Http {
    public static class HttpExtensions {
        /// <summary>
        /// Header names whose values are replaced by *** in request dumps; IsSensitiveHeader
        /// matches them case-insensitively.
        /// </summary>
        private static readonly string[] SensitiveHeaders = { "Authorization", "Proxy-Authorization" };

        public static string ToDebugString(this HttpRequestMessage m, int maxSize = 10 * 1024) {
            return string.Join("\r\n", m.ToDebug(maxSize));
        }

        public static string ToDebugString(this HttpResponseMessage m, int maxSize = 10 * 1024) {
            return string.Join("\r\n", m.ToDebug(maxSize));
        }

        private static bool IsSensitiveHeader(string name) {
            return SensitiveHeaders.Contains(name, StringComparer.OrdinalIgnoreCase);
        }

        private static IEnumerable<string> ToDebug(this HttpRequestMessage m, int maxSize) {
            yield return $"Request - {m.Method} Version: {m.Version.ToString()} {m.RequestUri.ToString()}";

            if (m.Headers.Any()) {
                yield return "Headers:";

                foreach (var header in m.Headers) {
                    // Multiple values of a non-sensitive header are joined with " , "; a sensitive
                    // header shows only ***, so its value never reaches the log.
                    yield return $"\t{header.Key}: {(IsSensitiveHeader(header.Key) ? "***" : string.Join(" , ", header.Value))}";
                }
            }

            if (m.Properties.Any()) {
                yield return "Properties:";

                foreach (var property in m.Properties) {
                    yield return $"\t{property.Key}: {property.Value.ToString()}";
                }
            }

            if (m.Content != null) {
                if (m.Content.Headers.Any()) {
                    yield return "Content Headers:";

                    foreach (var header in m.Content.Headers) {
                        yield return $"\t{header.Key}: {string.Join("|", header.Value)}";
                    }
                }

                // Blocks on .Result to read the body inside the iterator, because an iterator
                // cannot await; an empty body skips the Content section.
                string content = m.Content.ReadAsStringAsync().Result;
                if (content.Length > 0) {
                    yield return "Content:";
                    yield return string.Join("\r\n", content.FormatContent(maxSize));
                }
            }
        }

        private static IEnumerable<string> ToDebug(this HttpResponseMessage m, int maxSize) {
            // The originating request is dumped first, then a star separator line, so one log
            // entry shows both sides of the exchange.
            yield return m.RequestMessage.ToDebugString(maxSize);
            yield return Constants.LINE_STARS;
            yield return $"Response - Status Code: {m.StatusCode} Phrase: {m.ReasonPhrase} Version: {m.Version.ToString()}";

            if (m.Headers.Any()) {
                yield return "Headers:";

                foreach (var header in m.Headers) {
                    yield return $"\t{header.Key}: {string.Join(" , ", header.Value)}";
                }
            }

            if (m.Content != null) {
                if (m.Content.Headers.Any()) {
                    yield return "Content Headers:";

                    foreach (var header in m.Content.Headers) {
                        yield return $"\t{header.Key}: {string.Join("|", header.Value)}";
                    }
                }

                string content = m.Content.ReadAsStringAsync().Result;
                if (content.Length > 0) {
                    yield return "Content:";
                    yield return string.Join("\r\n", content.FormatContent(maxSize));
                }
            }
        }

        private static IEnumerable<string> FormatContent(this string content, int maxSize) {
            // Null or whitespace-only content yields "No Content"; callers only get here with
            // non-empty text, so in practice this catches whitespace-only bodies.
            if (!string.IsNullOrWhiteSpace(content)) {
                // Example: with maxSize 10240, a 20000-character body yields only the too-big
                // message with its length, while a 500-character body is shown.
                if (content.Length <= maxSize) {
                    string final = content;

                    try {
                        // The format is picked from the first character alone, so a body with
                        // leading whitespace, or a JSON array starting with '[', is left
                        // unformatted.
                        var character = char.Parse(content.Substring(0, 1));

                        switch (character) {
                            case '<':
                                final = XmlFormat(content);
                                break;

                            case '{':
                                final = JsonPrettify(content);
                                break;

                            default:
                                break;
                        }
                    }
                    catch {
                        final = content;
                    }

                    yield return final;
                }
                else {
                    yield return $"Content is too big to display here. ({content.Length} bytes)";
                }
            }
            else {
                yield return "No Content";
            }
        }

        private static string JsonPrettify(string json) {
            using (var stringReader = new StringReader(json)) {
                using (var stringWriter = new StringWriter()) {
                    var jsonReader = new JsonTextReader(stringReader);
                    var jsonWriter = new JsonTextWriter(stringWriter) { Formatting = Newtonsoft.Json.Formatting.Indented };
                    // WriteToken reads from the reader's start and copies the first complete JSON
                    // value with indentation.
                    jsonWriter.WriteToken(jsonReader);
                    return stringWriter.ToString();
                }
            }
        }

        private static string XmlFormat(string xml) {
            var settings = new XmlWriterSettings() {
                Indent = true,
                NewLineHandling = NewLineHandling.Replace
            };

            StringBuilder result = new StringBuilder();

            // Throws on malformed XML; the caller's catch turns that into the unformatted text.
            XElement e = XElement.Parse(xml);
            using (XmlWriter xmlWriter = XmlWriter.Create(result, settings)) {
                e.Save(xmlWriter);
            }

            return result.ToString();
        }
    }

    public class HttpMessageLogger_File : Interfaces.IHttpMessageLogger {
        private readonly ILogger<HttpMessageLogger_File> _Logger;
        private readonly IOptions<ApiClientConfig> _Config;

        public HttpMessageLogger_File(ILogger<HttpMessageLogger_File> logger, IOptions<ApiClientConfig> config) {
            _Logger = logger;
            _Config = config;
        }

        public void Log(HttpRequestMessage message) {
            // The full dump, including the synchronous body read, is built before LogDebug checks
            // whether Debug is enabled.
            _Logger.LogDebug(message.ToDebugString(_Config.Value.HttpLogging.MaxSize));
        }

        public void Log(HttpResponseMessage message) {
            _Logger.LogDebug(message.ToDebugString(_Config.Value.HttpLogging.MaxSize));
        }
    }
}
