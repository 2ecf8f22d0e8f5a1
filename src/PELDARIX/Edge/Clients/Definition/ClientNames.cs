/*
 * Keeps predefined client names in one static class.
 */
namespace PELDARIX.Edge.Clients.Definition;

public static class ClientNames
{
    /// <summary>
    /// Equals any other ClientName built from the same string.
    /// </summary>
    public static ClientName LoginClient = new("Login");
}
