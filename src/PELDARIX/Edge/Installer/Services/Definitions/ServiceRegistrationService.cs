/*
 * Internal class that holds no state; its only member is an empty constructor.
 */
using PELDARIX.Edge.Install.Definitions.Configuration;

namespace PELDARIX.Edge.Installer.Services.Definitions
{
    internal class ServiceRegistrationService
    {
        public ServiceRegistrationService()
        {
        }
    }
}
