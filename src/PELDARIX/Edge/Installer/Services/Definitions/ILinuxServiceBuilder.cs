/*
 * Declares read-only strings for a service file's name, location and content, plus commands to
 * link, remove, enable and disable it.
 */
namespace PELDARIX.Edge.Installer.Services.Definitions
{
    public interface ILinuxServiceBuilder
    {
        string ServiceFileName { get; }

        string ServiceFileLocation { get; }
        string SymbolicLinkCmd { get; }
        string ServiceFileContent { get; }

        string RemoveServiceFileAndSymbolicLinkCmd { get; }
        string EnableServiceCmd { get; }
        string DisableServiceCmd { get; }
    }
}
