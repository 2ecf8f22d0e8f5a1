/*
 * Defines the product version that the installer's services read as text.
 */
namespace PELDARIX.Edge.Install.Version.Definitions;

public interface IVersionService
{
    string ProductVersionAsString { get; }
}
