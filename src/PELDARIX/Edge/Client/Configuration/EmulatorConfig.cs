/*
 * Carries emulator settings: a flag that is off by default and a local HTTPS URL.
 */
namespace PELDARIX.Edge.Client.Configuration
{
    public class EmulatorConfig
    {
        public static string SectionName = "EmulatorConfig";
        public bool UseEmulator { get; set; }
        public string Url { get; set; } = "https://localhost:5001";
    }
}
