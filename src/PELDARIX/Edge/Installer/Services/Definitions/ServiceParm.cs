/*
 * Immutable carrier of a service's name, display name, description and full path, which the
 * register and unregister contracts take as input.
 */
namespace PELDARIX.Edge.Installer.Services.Definitions
{
    public class ServiceParm
    {
        /// <summary>
        /// Stores each argument as given, with no null or empty check.
        /// </summary>
        public ServiceParm(string serviceName, string displayName, string description, string fullpath)
        {
            Name = serviceName;
            DisplayName = displayName;
            Description = description;
            Fullpath = fullpath;
        }

        public string Name { get; }
        public string DisplayName { get; }
        public string Description { get; }
        public string Fullpath { get; }

    }
}
