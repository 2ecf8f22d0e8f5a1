/*
 * Wraps one UiConfig, which starts with its default values instead of null.
 */
namespace PELDARIX.Edge.Client.Configuration
{

    public class EdgeUiSettingsWrapper
    {
        public UiConfig UiConfig { get; set; } = new UiConfig();
    }
}
