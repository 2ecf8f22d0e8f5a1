/*
 * Holds one InstallConfig under a property of that name; it is created non-null by default.
 */
namespace PELDARIX.Edge.Install.Definitions.Configuration
{
    public class InstallConfigWrapper
    {
        public InstallConfig InstallConfig { get; set; } = new InstallConfig();
    }
}
