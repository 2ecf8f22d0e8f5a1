/*
 * Exposes three read-only strings named for creating, describing and deleting a service.
 */
namespace PELDARIX.Edge.Installer.Services.Definitions
{
    public interface IWindowsServiceBuilder
    {
        string ServiceCreateCmd { get;}
        string ServiceDescriptionCmd { get; }
        string ServiceDeleteCmd { get; }
    }
}
