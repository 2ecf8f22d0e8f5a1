/*
 * Holds one base address for each backend service: login, a general base, config, stay-alive,
 * update, UI, ranges, logger, status and firmware. Every address has its own default, and every
 * property is settable.
 */
namespace PELDARIX.Edge.Install.Definitions.Configuration
{
    public class ApiEndpointConfig
    {
        /// <summary>
        /// All defaults follow one regional host pattern, so moving to another region means
        /// overriding each address separately.
        /// </summary>
        public string LoginBaseAddress { get; set; } = "https://auth.eu.backend.example";

        public string BaseAddress { get; set; } = "https://dr.eu.backend.example";

        public string ConfigBaseAddress { get; set; } = "https://config.eu.backend.example";

        public string StayAliveBaseAddress { get; set; } = "https://p.eu.backend.example";

        public string UpdateBaseAddress { get; set; } = "https://upd.eu.backend.example";

        public string UiApiBaseAddress { get; set; } = "https://ui.eu.backend.example";

        public string RangesBaseAddress { get; set; } = "https://ranges.eu.backend.example";

        public string LoggerBaseAddress { get; set; } = "https://log.eu.backend.example";

        public string StatusBaseAddress { get; set; } = "https://status.eu.backend.example";

        public string FirmwareBaseAddress { get; set; } = "https://fw.eu.backend.example";
    }
}
