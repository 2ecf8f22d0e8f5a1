/*
 * Wraps a client name string in a record compared by value.
 */
namespace PELDARIX.Edge.Clients.Definition;

public record ClientName(string Name);
