/*
 * Wraps one SqliteConfig, which starts with its default values instead of null.
 */
namespace PELDARIX.Edge.Client.Configuration
{
    public class EdgeSettingsWrapper
    {
        public SqliteConfig SqliteConfig { get; set; } = new SqliteConfig();
    }
}
